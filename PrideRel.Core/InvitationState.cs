/*
 * Active, Cancelled and Complete states, where Active is the zero default.
 */
namespace PrideRel.Core
{
    public enum InvitationState
    {
        Active, Cancelled, Complete
    }
}
