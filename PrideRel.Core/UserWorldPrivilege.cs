/*
 * Gives a User one PrivilegeLevel within a World. The level stays at User, the zero member, until
 * it is set.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
    public class UserWorldPrivilege : Entity
    {
        private World _world;
        private PrivilegeLevel _privilegeLevel;
        private User _user;

        public virtual World World
        {
            get { return _world; }
            set { _world = value; }
        }

        public virtual PrivilegeLevel PrivilegeLevel
        {
            get { return _privilegeLevel; }
            set { _privilegeLevel = value; }
        }

        public virtual User User
        {
            get { return _user; }
            set { _user = value; }
        }
    }
}
