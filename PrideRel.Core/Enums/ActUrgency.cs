/*
 * Two urgency levels: Normal, the zero default, and Compelling.
 */
namespace PrideRel.Core.Enums
{
    public enum ActUrgency
    {
        Normal, Compelling
    }
}
