/*
 * Quality effect that adds no members, only the IQEffectWithRelationship contract.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class ActQEffect : BaseQEffect, IQEffectWithRelationship
    {
    }
}
