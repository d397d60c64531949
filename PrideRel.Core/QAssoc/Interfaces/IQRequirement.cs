using PrideRel.Core.Interfaces;

namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A lock on a quality's level; a null bound does not limit.
    /// </summary>
    public interface IQRequirement : IQAssoc
    {
        int? MinLevel { get; set; }
        int? MaxLevel { get; set; }
        bool SatisfiesMinLevelRequirement(IPossessesQualities possessesQualities);
        bool SatisfiesMaxLevelRequirement(IPossessesQualities possessesQualities);
    }
}
