/*
 * SuperRewards is set to 1 and Braintree follows as 2, so zero is unnamed.
 */
namespace PrideRel.Core
{
    public enum Partner
    {
        SuperRewards = 1,
        Braintree
    }
}
