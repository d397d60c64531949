/*
 * Four site identifiers, numbered zero to three in declaration order.
 */
namespace PrideRel.Core
{
    public enum SpecificSite
    {
        FallenLondon, StoryNexus, BlackCrown, Gonzalo
    }
}
