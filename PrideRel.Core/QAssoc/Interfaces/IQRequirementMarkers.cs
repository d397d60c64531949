namespace PrideRel.Core.QAssoc.Interfaces
{
    // Markers for the kinds of requirement; nothing is called through them.
    public interface IQRequirementWithDifficulty
    {
    }

    public interface IQRequirementWithRelationshipDirection
    {
    }

    public interface IQRequirementWithVisibleWhenFailed
    {
    }

    public interface IQRequirementWithAdvancedDifficulty
    {
    }

    public interface IQRequirementWithAdvancedRangeLimits
    {
    }
}
