/*
 * Holds one purchase record: when it happened, which user made it, how many units and which
 * partner it is linked to. Each value is a plain get/set property.
 */
using System;

namespace PrideRel.Core
{
    public class NexPurchase : Entity
    {
        DateTime atDateTime;
        User user;
        /// <summary>
        /// Quantity is stored exactly as given, with no range or sign rule enforced here.
        /// </summary>
        int quantity;
        Partner partner;

        public virtual DateTime AtDateTime
        {
            get { return atDateTime; }
            set { atDateTime = value; }
        }

        public virtual User User
        {
            get { return user; }
            set { user = value; }
        }

        public virtual int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public virtual Partner Partner
        {
            get { return partner; }
            set { partner = value; }
        }

    }




}
