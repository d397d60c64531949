/*
 * Int32 helpers: repeat an action count times, and an inclusive range test.
 */
using System;

namespace PrideRel.Core.ExtensionMethods
{
	public static class IntExtensions
	{
		public static void Times(this Int32 count, Action<Int32> block)
		{
			// A zero or negative count runs nothing; block gets 0 through count-1.
			for (Int32 index = 0; index < count; index++)
			{
				block(index);
			}
		}
		
		public static Boolean Between(this Int32 item, Int32 lower, Int32 higher)
		{
			return item >= lower && item <= higher;
		}
		
	}
}
