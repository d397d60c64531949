namespace PrideRel.Core.QAssoc {
    using PrideRel.Core.QAssoc.BaseClasses;
    using PrideRel.Core.QAssoc.Interfaces;

    /// <summary>
    /// Shows a Living Story if the player is ready.
    /// Effectively a quality of Living Story, but it doesn't improve with events
    /// </summary>
    public class LivingStoryQRequirement : BaseQRequirement, IQRequirementWithAdvancedRangeLimits
    {
        /// <summary>
        /// A quality requirement attached to a living story that also supports the advanced range
        /// limits.
        /// </summary>
        public LivingStoryQRequirement() { }
    }
}
