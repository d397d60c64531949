/*
 * Quality requirement type that adds nothing to BaseQRequirement's members.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class EventQRequirement : BaseQRequirement
    {
    }
}
