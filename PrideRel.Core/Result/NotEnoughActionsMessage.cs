/*
 * Fixed HTML message for when actions run short. The bracketed tokens stay in the text as literal
 * strings, since this class substitutes nothing.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class NotEnoughActionsMessage : CoreMessage
	{
		public NotEnoughActionsMessage()
		{
			_message = "<p>You don't have enough actions for that! Your options:\r\n<br/>&nbsp;&nbsp;- Wait patiently for your action candle to refresh.\r\n<br/>&nbsp;&nbsp;- [fatelink] to use\r\n<br/>&nbsp;&nbsp;- [sharelink]\r\n\r\n</p>";
			Image = "exclamation";
			ImageTooltip = "You need more actions!";
		}
	}
}
