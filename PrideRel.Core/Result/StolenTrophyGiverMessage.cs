/*
 * Announces a stolen quality, bolding its name in HTML and taking the image and tooltip from that
 * quality.
 */
using System;

namespace PrideRel.Core.Result {
	[Serializable]
    public class StolenTrophyGiverMessage : CoreMessage {
        
        public StolenTrophyGiverMessage(Quality q)
        {
			_message = "CONGRATULATIONS! You have stolen something special from your victim - <strong>" + q.Name + "</strong>!";
			Image = q.Image;
			ImageTooltip = q.Description;
        }
    }
}
