/*
 * Checks whether something that possesses qualities meets optional minimum and maximum levels of
 * the associated quality, judged on its effective level rather than its base level.
 */
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// Bounds on the possessor's effective level of the quality; a null bound always passes.
    /// </summary>
    public class BaseQRequirement : BaseQAssoc, IQRequirement
    {
        public virtual int? MinLevel { get; set; }
        public virtual int? MaxLevel { get; set; }

        public virtual bool SatisfiesMinLevelRequirement(IPossessesQualities possessesQualities)
        {
            return !MinLevel.HasValue || possessesQualities.GetEffectiveQualityLevel(AssociatedQuality) >= MinLevel.Value;
        }

        public virtual bool SatisfiesMaxLevelRequirement(IPossessesQualities possessesQualities)
        {
            return !MaxLevel.HasValue || possessesQualities.GetEffectiveQualityLevel(AssociatedQuality) <= MaxLevel.Value;
        }

        /// <summary>
        /// Both bounds must pass. With MinLevel 2 and MaxLevel 5, an effective level of 3 passes
        /// and 6 fails the max check, while a null MinLevel lets level 0 through.
        /// </summary>
        public virtual bool SatifiesRequirements(IPossessesQualities possessesQualities)
        {
            return SatisfiesMinLevelRequirement(possessesQualities) && SatisfiesMaxLevelRequirement(possessesQualities);
        }
    }
}
