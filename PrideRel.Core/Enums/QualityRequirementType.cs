/*
 * Kinds of quality requirement, declared as an enum with no named members.
 */
namespace PrideRel.Core.Enums
{
    public enum QualityRequirementType
    {
    }
}
