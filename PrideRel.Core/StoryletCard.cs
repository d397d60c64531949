/*
 * A story card held by one character that points to the root event of an event chain. Urgency,
 * Name, Description and Teaser are read straight from RootEvent, so each throws
 * NullReferenceException while RootEvent is null, as it is after the protected constructor. The
 * public constructor rejects a null event or character and a non-root event, then marks the card
 * as recently acquired. RootEventId is a separate field that this code never syncs with RootEvent.
 */
using System;


using PrideRel.Core;
using PrideRel.Core.Enums;



namespace PrideRel.Core
{  
	public class StoryletCard : Entity
    {        
        private int _rootEventId;
        private Event _rootEvent;
        public virtual Int32 RootEventId
        {
            get { return _rootEventId; }
            set { _rootEventId = value; }
        }

        /// <summary>
        /// Entry point to an event chain.
        /// </summary>
        public virtual Event RootEvent
        {
            get { return _rootEvent ; }
            set { _rootEvent = value; }
        }

        private bool _recentlyAcquired;
        public virtual bool RecentlyAcquired
        {
            get { return _recentlyAcquired; }
            set { _recentlyAcquired = value; }
        }

        private Character _character;
        public virtual Character Character
        {
            get { return _character; }
            set { _character = value; }
        }

        public virtual Urgency Urgency
        {
            get { return RootEvent.Urgency; }
        }

        public virtual string Name
        {
            get { return RootEvent.Name; }
        }

        public virtual string Description
        {
            get { return RootEvent.Description; }
        }

        public virtual string Teaser
        {
            get { return RootEvent.Teaser; }
        }

        /// <summary>
        /// Leaves all fields at defaults, so RootEvent must be set before the forwarding properties
        /// are read.
        /// </summary>
        protected StoryletCard()
        {
        }

        public StoryletCard(Event e, Character c)
		{
            // Null inputs throw plain Exception, while a non-root event throws ArgumentException.
            if (e == null) throw new Exception("StoryletCard: event is null");
            if (c == null) throw new Exception("StoryletCard: character is null");
			if (e.IsRootEvent) this.RootEvent = e;
			else throw new ArgumentException("StoryletCard must be based on a root event");

			this.Character = c;
            // Every card built through this constructor starts flagged as new; clearing the flag
            // is left to other code.
            this.RecentlyAcquired = true;
		}
    }

 
}
