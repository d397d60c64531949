/*
 * Quality effect carrying the Mirroring flag of IQEffectWithMirroring; new instances start with
 * Mirroring set to false.
 */
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class ActQEffectOnVictor : BaseQEffect, IQEffectWithMirroring
    {
        public ActQEffectOnVictor()
        {
            Mirroring = false;
        }

        public virtual bool Mirroring { get; set; }
    }
}
