/*
 * Timestamped link between a Character, a Setting and a root Event. The constructor stamps
 * AtDateTime from Clock.Instance.Now(), and setting AtDateTime later replaces that stamp.
 * RootEvent reads and writes the field named _event.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class StoryletCardEntry : Entity
    {
        private Event _event;
        private Setting _setting;
        private Character _character;
        private DateTime _atTime;

        public StoryletCardEntry()
        {
            AtDateTime = Clock.Instance.Now();
        }

        public virtual Event RootEvent
        {
            get { return _event; }
            set { _event = value;}
        }

        public virtual Setting Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        public virtual Character Character
        {
            get { return _character; }
            set { _character = value; }
        }

        public virtual DateTime AtDateTime
        {
            get { return _atTime; }
            set { _atTime = value; }
        }
    }
}
