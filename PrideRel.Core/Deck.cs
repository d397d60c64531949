/*
 * Describes a card deck that belongs to one World, with its name, image, display ordering,
 * description, an availability Frequency, a draw size and a card limit. Every property reads or
 * writes its own private field with no checks, so DrawSize and MaxCards take any int, zero or
 * negative included, and the class leaves any link between them to its callers.
 */
using PrideRel.Core;

using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class Deck : Entity, IWorldContained
    {
        private World _world;
        /// <summary>
        /// Stored directly rather than derived from another entity, so it is null until a caller
        /// sets it.
        /// </summary>
        public virtual World World
        {
            get { return _world; }
            set { _world = value; }
        }

        private string _name;
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _imageName;
        public virtual string ImageName
        {
            get { return _imageName; }
            set { _imageName = value; }
        }

        private int _ordering;
        /// <summary>
        /// A plain integer for sorting decks; nothing here keeps values unique.
        /// </summary>
        public virtual int Ordering
        {
            get { return _ordering; }
            set { _ordering = value; }
        }

        private string _description;
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private Frequency _availability;
        public virtual Frequency Availability
        {
            get { return _availability; }
            set { _availability = value; }
        }

        private int _drawSize;
        /// <summary>
        /// Defaults to 0 until set; this class does not compare it with MaxCards.
        /// </summary>
        public virtual int DrawSize
        {
            get { return _drawSize; }
            set { _drawSize = value; }
        }

        private int _maxCards;
        public virtual int MaxCards
        {
            get { return _maxCards; }
            set { _maxCards = value; }
        }

    }
}
