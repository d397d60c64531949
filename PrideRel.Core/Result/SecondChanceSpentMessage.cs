/*
 * Builds the message shown when an action succeeded but a quality was used up anyway, with an
 * indefinite article chosen for the quality name.
 */
using System;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class SecondChanceSpentMessage : CoreMessage
    {
        public SecondChanceSpentMessage(Quality q)
        {
            StoreQualityInfo(q);

            _message = string.Format("You succeeded! ...but used up {0} {1} anyway", RelevantQualityName.CorrectIndefiniteArticleFor(), RelevantQualityName);
           
            Image = q.Image;
        }

        public override string ToString()
        {
            return _message;
        }
    }
}
