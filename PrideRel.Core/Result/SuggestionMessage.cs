/*
 * Wraps the caller's text with an exclamation image. ToString bolds whatever the base ToString
 * returns.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class SuggestionMessage : CoreMessage
	{
		public SuggestionMessage(string message)
		{
			_message = message;
			Image = "exclamation";
		}

		public override string ToString()
		{
			return "<strong>" + base.ToString() + "</strong>";
		}
	}
}
