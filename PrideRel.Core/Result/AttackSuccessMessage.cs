/*
 * Builds an attack success message by picking one of ten text variants at random. Each variant
 * names the defender, and some also use the object pronoun for the defender's Gender. The image,
 * tooltip and action-decrement script are the same for every variant.
 */
using System;

namespace PrideRel.Core.Result
{
	[Serializable]
	public class AttackSuccessMessage : CoreMessage
	{
		public AttackSuccessMessage(Character defender)
		{	
			// Next(1,11) returns 1 to 10, because the upper bound is exclusive. Every case from 1
			// to 10 is therefore reachable, and _message is always assigned.
			var random = new Random();
			switch (random.Next(1,11)) {
				case 1:	
					_message = "You have murdered " + defender.Name + " with style and distinction. Well done.";
					break;
				case 2:
					_message = defender.Name + " spotted you at the last second, but too late!";
					break;
				case 3:
					_message = "You stepped from the shadows and did something appalling to " + defender.Name + ". Well done.";
					break;
				case 4:
					_message = "Your attack on " + defender.Name + " succeeded. There are some distressing screams, but only briefly.";
					break;
				case 5:
					_message = "There was no hiding place for " + defender.Name + "! Your attack was inescapable!";
					break;
				case 6:
					_message = defender.Name + " evaded your knife. So you shot " + DescriptiveText.ObjectPronoun(defender.Gender) + "! And the peanut gallery can stop complaining. Strictly speaking, it's within the rules.";
					break;
				case 7:
					_message = defender.Name + " tripped and fell on your knife. Silly thing.";
					break;
				case 8:
					_message = defender.Name + " scurried like a rat! But you were everywhere! You have defeated " + DescriptiveText.ObjectPronoun(defender.Gender) + " handily.";
					break;
				case 9:
					_message = "Murder most foul. If also most elegant. At " + defender.Name + "'s expense";
					break;
                case 10:
				    _message = "Let us drink a toast to the memory of " + defender.Name + ", who knew no better than to tangle with you.";
				    break;
			}

			// These three assignments sit after the switch, so they apply whichever text was
			// chosen.
			Image = "knifeting";
			ImageTooltip = "You are cunning, and ferocious. Well done.";
            Script = " decrementRemainingActions();";
		}
	}
}
