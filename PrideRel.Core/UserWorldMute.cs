/*
 * Links a User to a World together with the time of muting. The constructor takes that time from
 * Clock.Instance.Now(), and setting DateMuted later overrides it.
 */
using PrideRel.Core.Provider;
using System;

namespace PrideRel.Core
{
    public class UserWorldMute : Entity
    {
        private User _user;
        private World _world;
        private DateTime _dateMuted;

        public UserWorldMute()
		{
			DateMuted = Clock.Instance.Now();
		}

        public virtual User User
        {
            get { return _user; }
            set { _user = value; }
        }

        public virtual World World
        {
            get { return _world; }
            set { _world = value; }
        }

        public virtual DateTime DateMuted
        {
            get { return _dateMuted; }
            set { _dateMuted = value; }
        }
    }
}
