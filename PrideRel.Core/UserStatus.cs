/*
 * Explicit values 0 to 4, where AwaitingEmailConfirmation is the zero default.
 */
namespace PrideRel.Core
{
    public enum UserStatus
    {
        AwaitingEmailConfirmation = 0, Waiting = 1, Accepted = 2, Rejected = 3, Deactivated = 4
    }
}
