/*
 * Message whose ToString returns an empty string, so it renders nothing.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class NullMessage : CoreMessage
	{
		public override string ToString()
		{
			return string.Empty;
		}
	}
}
