/*
 * Genders a character may have; Character keeps it nullable, so unset is allowed.
 */
namespace PrideRel.Core.Enums
{
    public enum Gender
    {
        Gentleman, Lady, Indistinct
    }
}
