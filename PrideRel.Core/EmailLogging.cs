/*
 * Stores a record of an email: the world it belongs to, the sending user, the recipient address,
 * the subject and the body.
 */
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class EmailLogging : Entity
    {
        public virtual World World { get; set; }
        public virtual User Sender { get; set; }
        public virtual string ToEmailAddress { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Body { get; set; }
    }
}
