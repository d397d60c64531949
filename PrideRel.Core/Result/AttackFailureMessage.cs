/*
 * Builds the fixed failure message for an attack, naming the defender, with a skull image, a
 * tooltip and a script that decrements remaining actions.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class AttackFailureMessage : CoreMessage
	{
		public AttackFailureMessage(Character defender)
		{
			_message = "Lamentably, your attack on " + defender.Name + " failed.";
			Image = "skull";
			ImageTooltip = "Better luck another time. Have you tried using the Hunt option?";
            Script = " decrementRemainingActions();";
		}
	}
}
