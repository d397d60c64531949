/*
 * Separates an Event item from a Branch item, where Event is the zero default.
 */
namespace PrideRel.Core
{
    public enum ContentItemType
    {
        Event, Branch
    }
}
