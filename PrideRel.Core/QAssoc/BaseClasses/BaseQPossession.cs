using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// A quality held at a level, with spare XP and the target properties an effect confers.
    /// </summary>
    public class BaseQPossession : BaseQAssocWithLevel, IQPossession
    {
        public virtual int XP { get; set; }
        public virtual Quality TargetQuality { get; set; }
        public virtual int? TargetLevel { get; set; }
        public virtual string CompletionMessage { get; set; }

        /// <summary>
        /// Nothing is equipped to modify a possession, so the effective level is the level itself.
        /// </summary>
        public virtual int EffectiveLevel
        {
            get { return Level; }
        }

        public virtual string GetPossessionName()
        {
            return AssociatedQuality.Name;
        }
    }
}
