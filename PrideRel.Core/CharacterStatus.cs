/*
 * Active, GameEnded and Retired states, where Active is the zero default.
 */
namespace PrideRel.Core
{
    public enum CharacterStatus
    {
        Active, GameEnded, Retired
    }
}
