/*
 * Genres of a world, starting with NotYetSpecified as the default value.
 */
namespace PrideRel.Core.Enums
{
    public enum Genre
    {
        NotYetSpecified, SF, PostApocalyptic, YouCantLabelMe
    }
}
