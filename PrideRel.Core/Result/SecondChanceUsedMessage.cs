/*
 * Builds the message for a quality used up to gain a second chance, plus a Script call string
 * carrying the quality's Id and Image.
 */
using System;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class SecondChanceUsedMessage : CoreMessage
    {
        public SecondChanceUsedMessage(Quality q)
        {
            // This is called before the text is built, which reads RelevantQualityName.
            StoreQualityInfo(q);

            Script = "useUpSecondChanceQuality(" + q.Id + ",'" + q.Image + "');";
            _message = "...but you used up " + RelevantQualityName.CorrectIndefiniteArticleFor() + " " + RelevantQualityName + " to get a second chance!";
            Image = q.Image;
        }

        public override string ToString()
        {
            return _message;
        }
    }
}
