/*
 * Urgency an event carries in its Urgency property; no members are named.
 */
namespace PrideRel.Core.Enums
{
    public enum Urgency
    {
    }
}
