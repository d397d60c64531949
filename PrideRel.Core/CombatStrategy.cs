/*
 * Describes a combat strategy, as stored for each side of an attack, with a display name, an
 * image, a description and the rank it becomes available at.
 */
namespace PrideRel.Core
{
    public class CombatStrategy : Entity
    {
        private string _name;
        private string _image;
        private string _description;
        private int _availableAtRank;

        public virtual string Name { get => _name; set => _name = value; }
        public virtual string Image { get => _image; set => _image = value; }
        public virtual string Description { get => _description; set => _description = value; }
        public virtual int AvailableAtRank { get => _availableAtRank; set => _availableAtRank = value; }

        public CombatStrategy()
        { }
    }
}
