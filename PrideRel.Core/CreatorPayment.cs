/*
 * One payment to a creator: the recipient user and email address, the time it was paid, the amount
 * in GBP and the world it sits in.
 */
using System;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class CreatorPayment : Entity, IWorldContained
    {
        public virtual User Creator { get; set; }
        public virtual DateTime DateTimePaid { get; set; }
        public virtual string ToEmailAddress { get; set; }
        public virtual decimal GBPAmount { get; set; }
        public virtual World World { get; set; }
    }
}
