/*
 * Active is 1 and Suggested is 2, so zero names no state.
 */
namespace PrideRel.Core.Enums
{
    public enum AcceptanceState
    {
        Active = 1,
        Suggested = 2
    }
}
