/*
 * Frequency values, declared as an enum with no named members.
 */
namespace PrideRel.Core.Enums
{
    public enum Frequency
    {
    }
}
