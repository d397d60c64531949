/*
 * An entity linking a quality to a threshold and a level.
 */
namespace PrideRel.Core {
    using PrideRel.Core.Constants;
    using PrideRel.Core.Interfaces;

    public class MysteryPrize : Entity
    {
        public virtual Quality Quality { get; set; }
        public virtual int Threshold { get; set; }
        public virtual int Level { get; set; }
        
    }
}
