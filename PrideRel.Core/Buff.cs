/*
 * Holds a named, described bonus linked to one Quality, kept as virtual properties that only read
 * or write their private backing fields, with no checks on the values.
 */
using PrideRel.Core;

namespace PrideRel.Core
{
    public class Buff : Entity
    {
        public Buff() { }

        private string _name;
        private string _description;
        private Quality _quality;

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual Quality Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }


    }            
}
