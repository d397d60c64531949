/*
 * A named block of help text, stored as an entity and tied to a World.
 */
namespace PrideRel.Core {
    using PrideRel.Core.Constants;
    public class HelpPage : Entity
    {
        public virtual World World { get; set; }
        public virtual string Name { get; set; }
        public virtual string Text { get; set; }
    }
}
