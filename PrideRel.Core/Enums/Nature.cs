/*
 * What a quality is, a status or a thing; Unspecified is the default.
 */
namespace PrideRel.Core.Enums
{
    public enum Nature
    {
        Unspecified, Status, Thing
    }
}
