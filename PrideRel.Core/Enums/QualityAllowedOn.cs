/*
 * Where a quality may be held; Character accepts only the Character value.
 */
namespace PrideRel.Core.Enums
{
    public enum QualityAllowedOn
    {
        Unspecified, Character, User
    }
}
