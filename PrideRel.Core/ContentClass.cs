/*
 * Categories of content. SharedContent stores one of these for each entry.
 */
namespace PrideRel.Core
{
    public enum ContentClass
    {
        Postcard, Sidebar, EventConclusion, QualityChange
    }
}
