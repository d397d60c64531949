/*
 * Builds an attack refusal whose text ends with the given reason, shown with the exclamation
 * image.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class CantAttackMessage : CoreMessage
    {
        public CantAttackMessage(string reason)
        {
            _message = "You can't attack this target because " + reason;
            Image = "exclamation";
        }
    }
}
