/*
 * Kinds of quality effect, declared as an enum with no named members.
 */
namespace PrideRel.Core.Enums
{
    public enum QualityEffectType
    {
    }
}
