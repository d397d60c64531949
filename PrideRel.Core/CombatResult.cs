/*
 * Success is 1 and Failure is 2, so the zero default matches neither.
 */
namespace PrideRel.Core
{
    public enum CombatResult
    {
        Success = 1, Failure = 2
    }
}
