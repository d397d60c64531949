/*
 * Picks how a challenge turns difficulty and level into a target number.
 */
namespace PrideRel.Core.Enums
{
    public enum DifficultyTestType
    {
        Narrow, Broad
    }
}
