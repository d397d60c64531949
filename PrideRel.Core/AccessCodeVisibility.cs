/*
 * Two-value enumeration of access code visibility, where Public is the zero default.
 */
namespace PrideRel.Core
{
    public enum AccessCodeVisibility
    {
        Public,
        Personal
    }
}
