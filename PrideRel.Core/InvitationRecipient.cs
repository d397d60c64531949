/*
 * One recipient of an invitation, known by user, character, Twitter or Facebook id, or name, with
 * their response and viewing details.
 */
namespace PrideRel.Core {
    using System;
    using PrideRel.Core.Constants;
    public class InvitationRecipient : Entity
    {
        public virtual User User { get; set; }
        public virtual Character Character { get; set; }
        
        public virtual Int64 TwitterId { get; set; }
        public virtual Int64 FacebookId { get; set; }
        public virtual string Name { get; set; }

        public virtual InvitationResponse Response { get; set; }
        /// <summary>
        /// Both timestamps are nullable and stay null until the recipient responds or views.
        /// </summary>
        public virtual DateTime? RespondedAt { get; set; }

        public virtual DateTime? ViewedAt { get; set; }
        public virtual string ViewedByIp { get; set; }

        public InvitationRecipient(){
        }
    }
}
