/*
 * Timestamped link between a Character, a Setting and a target Event. The constructor stamps
 * AtDateTime from Clock.Instance.Now(), and setting AtDateTime later replaces that stamp. ToEvent
 * reads and writes the field named _toEvent.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
    public class StoryletChosenEntry : Entity
    {
        private Event _toEvent;
        private Setting _setting;
        private Character _character;
        private DateTime _atTime;

        public StoryletChosenEntry()
        {
            AtDateTime = Clock.Instance.Now();
        }

        public virtual Event ToEvent
        {
            get { return _toEvent; }
            set { _toEvent = value;}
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
