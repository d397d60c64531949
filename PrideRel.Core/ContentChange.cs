/*
 * Records one edit to a content item: which item and kind of change, the old and new values or
 * numeric bounds, who made it and when. Both constructors stamp AtDateTime from the provider clock
 * at creation.
 */
using System;

namespace PrideRel.Core
{
    public class ContentChange : Entity
    {
        public virtual int ContentItemId { get; set; }
        public virtual int? QualityId { get; set; }
        public virtual ContentItemType ContentItemType { get; set; }
        public virtual ChangeType ChangeType { get; set; }
        public virtual string OldValue { get; set; }
        public virtual string NewValue { get; set; }
        public virtual int? NewMin { get; set; }
        public virtual int? NewMax { get; set; }
        public virtual int? NewDiff { get; set; }
        public virtual ValueNature NewValueNature { get; set; }
        public virtual int UserId { get; set; }
        public virtual DateTime AtDateTime { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor first, so AtDateTime is already set.
        /// NewValueNature becomes General only for name, description and requirement changes;
        /// otherwise it keeps the enum's default.
        /// </summary>
        public ContentChange(int cid, ContentItemType cit, ChangeType ct, int userId) : this()
        {
            ContentItemId = cid;
            ContentItemType = cit;
            ChangeType = ct;
            UserId = userId;

            if(ct == ChangeType.NameChange || ct == ChangeType.DescriptionChange || ct == ChangeType.RequirementChange)
            {
                NewValueNature = ValueNature.General;
            }
        }

        public ContentChange()
        {
            AtDateTime = Provider.Clock.Instance.Now();
        }
    }
}
