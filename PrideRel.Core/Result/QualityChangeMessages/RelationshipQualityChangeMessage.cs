/*
 * Builds the display message for a change to a relationship quality, using the relationship's
 * level when one is given and the possession's own level otherwise.
 */
using System;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.Result.QualityChangeMessages {
    public class RelationshipQualityChangeMessage : QualityChangeMessage {

        public RelationshipQualityChangeMessage(IQPossessionWithRelationship qPossession, Relationship relationship) {
            StoreQualityInfo(qPossession.AssociatedQuality);
            // The quality's change description for that level is used if it is non-empty, and it
            // also becomes the share message; the fallbacks below set only _message.
            string descriptiveText = qPossession.AssociatedQuality.GetDescriptionForChange(relationship == null ? qPossession.Level : relationship.Level);
            if(!string.IsNullOrEmpty(descriptiveText))
            {
                _message = descriptiveText;
                _shareMessage = descriptiveText;
            }
            else if (relationship == null) {
                // With no relationship, the message is the quality name followed by its level
                // description in parentheses.
                _message = qPossession.AssociatedQuality.Name + " (" + qPossession.AssociatedQuality.QualityLevelDescription(qPossession.Level) + ")";
            } else {
                // With a relationship, the other character's name goes between the quality name
                // and the parenthesised level description.
                _message = qPossession.AssociatedQuality.Name + " " + relationship.Object.Name + " (" + qPossession.AssociatedQuality.QualityLevelDescription(relationship.Level) + ")";
            }
            
        }
    }
}
