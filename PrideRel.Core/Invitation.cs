/*
 * An invitation sent by a user for an act or a circle, tracking its state, its recipients and its
 * related feed messages.
 */
namespace PrideRel.Core {
    using System.Collections.Generic;
    using PrideRel.Core.Constants;
    using PrideRel.Core.Interfaces;

    public class Invitation : Entity, IWorldContained
    {
        public virtual Act Act { get; set; }
        public virtual User Sender { get; set; }
        public virtual InvitationState State { get; set; }
        public virtual IList<InvitationRecipient> Recipients { get; set; }
        public virtual Circle Circle { get; set; }
        public virtual IList<FeedMessage> FeedMessages { get; set; }
        public virtual Character Character { get; set; }

        public Invitation() {
            // Recipients starts as an empty list so callers can add to it at once; FeedMessages
            // has no default.
            Recipients = new List<InvitationRecipient>();
        }

        public virtual World World {
            get {
                // Prefers the act's world and falls back to the circle's; Act is dereferenced
                // first, so it must be set.
                return this.Act.World ?? this.Circle.World;
            }
        }
    }
}
