/*
 * Not responded is 0, accepted is 1 and rejected is -1, so the sign tells the answer.
 */
namespace PrideRel.Core
{
    public enum InvitationResponse
    {
        NotResponded = 0,
        Accepted = 1,
        Rejected = -1
    }
}
