/*
 * Converts between DateTime and a Double count of seconds since the Unix epoch, in both
 * directions.
 */
using System;

namespace PrideRel.Core.ExtensionMethods.DateTimeExtensions
{
	public static class DateTimeExtensionMethods
	{
		public static Double AsUnixTimeStamp(this DateTime dateTime)
		{
			// The epoch has unspecified Kind and DateTime subtraction ignores Kind, so the input
			// is used as if it were already UTC.
			TimeSpan timeSpan = dateTime - new DateTime(1970, 1, 1, 0, 0, 0);
			return timeSpan.TotalSeconds;
		}
		
		public static DateTime ParseUnixTimeStamp(this Double timeStamp)
		{
			// The returned DateTime also has unspecified Kind.
			return new DateTime(1970, 1, 1).AddSeconds(timeStamp);
		}
	}
}
