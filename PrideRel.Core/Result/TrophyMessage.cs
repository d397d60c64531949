/*
 * Reports one trophy gained from a kill. The quantity 1 is fixed in the text, and the image and
 * tooltip come from the trophy rather than its giver.
 */
using System;

namespace PrideRel.Core.Result {
	[Serializable]
    public class TrophyMessage : CoreMessage {
        
        public TrophyMessage(Quality trophyGiver, Quality trophy)
        {
            Message = "Your " + trophyGiver.Name + " has provided you with 1 x " + trophy.Name + " from your successful kill.";
            Image = trophy.Image;
            ImageTooltip = trophy.Description;
        }
    }
}
