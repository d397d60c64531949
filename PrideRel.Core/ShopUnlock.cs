/*
 * Records that a user unlocked a shop and when, as three plain properties with no validation or
 * logic.
 */
using System;

namespace PrideRel.Core {
    public class ShopUnlock : Entity {
        User forUser;
        Shop forShop;
        DateTime unlockedAt;

        public virtual User ForUser
        {
            get { return forUser; }
            set { forUser = value; }
        }

        public virtual Shop ForShop
        {
            get { return forShop; }
            set { forShop = value; }
        }

        public virtual DateTime UnlockedAt
        {
            get { return unlockedAt; }
            set { unlockedAt = value; }
        }


    }
}
