/*
 * An entity that pairs an image with a question.
 */
namespace PrideRel.Core {
    using PrideRel.Core.Constants;
    using PrideRel.Core.Interfaces;

    public class Mystery : Entity
    {
        public virtual string Image { get; set; }
        public virtual string Question { get; set; }
    }
}
