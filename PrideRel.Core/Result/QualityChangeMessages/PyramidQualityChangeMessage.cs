/*
 * Builds the message shown when a pyramid quality's points change. A non-empty custom description
 * for the new level replaces all generated output. Otherwise the constructor picks loss text when
 * the new level is zero, acquisition text when the old level was zero, and rise, drop or progress
 * text in all other cases, each in an on-page HTML form and a plain share form. Those rise, drop
 * and progress cases also get a progress bar sized with XPChangeStrategy. Every generated message
 * then gets an optional metaquality note, a share link and a client script.
 */
using System;
using PrideRel.Core.Enums;
using PrideRel.Core.Strategies;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    [Serializable]
    public class PyramidQualityChangeMessage : QualityChangeMessage
    {
        /// <summary>
        /// Constructor for a pyramid quality result of some form. 
        /// </summary>
        /// <param name="q">The Quality in question</param>
        /// <param name="levelBefore">The level before the change</param>
        /// <param name="levelAfterChange">The level after the change</param>
        /// <param name="XPChange">How many points were acquired / lost as a result of the change?</param>
        /// <param name="XPNow">How many points were acquired / lost as a result of the change, plus
        /// what XP the player already had in this pyramid quality</param>
        /// <param name="EffectiveLevelModifier">How much is the level changed by additional
        /// benefits (equipment, etc.)?</param>
        public PyramidQualityChangeMessage(Quality q, int levelBefore, int levelAfterChange, int XPChange, int XPNow, int EffectiveLevelModifier)
        {
            // Runs first so that RelevantQualityName, used by the progress texts below, is already
            // set. It also sets the default image and tooltip, which the same-level branch later
            // replaces.
            StoreQualityInfo(q);

            string desc = q.GetDescriptionForChange(levelAfterChange);

            // A custom description ends the work here: no share link, script, visualization or
            // metaquality note is produced.
            if (!string.IsNullOrEmpty(desc))
            {
                _message = desc;
                _shareMessage = desc;
            }
            else
            {
                int nextLevel;
                int xpForNextLevel;

                // Tested before levelBefore, so a change from 0 to 0 still gets loss text.
                if (levelAfterChange == 0)
                {
                    LossMessageForQualityAndCategory(q, levelAfterChange, q.Category, EffectiveLevelModifier);
                }
                else if (levelBefore == 0)
                {
                    AcquisitionMessageForQualityAndCategory(q, levelAfterChange, q.Category);
                }
                else
                {
                    if (levelAfterChange > levelBefore)
                    {
                        _message = "<strong>" + q.Name + "</strong> has increased to " + q.QualityLevelDescription(levelAfterChange) + "! ";
                        _shareMessage = "My " + q.Name + " has increased to " + q.QualityLevelDescription(levelAfterChange) + "! ";
                    }
                    else if (levelAfterChange < levelBefore)
                    {
                        _message = "<strong>" + q.Name + "</strong> has dropped to " + q.QualityLevelDescription(levelAfterChange) + "! ";
                        _shareMessage = "My " + q.Name + " has dropped to " + q.QualityLevelDescription(levelAfterChange) + "! ";
                    }
                    else
                    {
                        // With the level unchanged, an XPChange of zero or less counts as
                        // dropping.
                        if (XPChange>0){
                            _message = "<strong>" + RelevantQualityName + "</strong> is increasing...";
                            _shareMessage = "My " + RelevantQualityName + " is increasing...";
                        }else{
                            _message = "<strong>" + RelevantQualityName + "</strong> is dropping...";
                            _shareMessage = "My " + RelevantQualityName + " is dropping...";
                        }
                    }


                    // Example with PyramidNumberIncreaseLimit 5: level 3 stays 3, XPNow is 2 and
                    // XPChange is 1. Reaching level 4 costs 10 - 6 = 4, so the tooltip reads "2
                    // change points, 2 more needed to reach level 4" and the bar runs from 1 to 2
                    // out of 4.
                    if (levelBefore == levelAfterChange)
                    {
                        nextLevel = levelAfterChange + 1;
                        xpForNextLevel = new XPChangeStrategy().GetCostForIncreaseFromTo(levelAfterChange, nextLevel, q.PyramidNumberIncreaseLimit);
                        _imagetooltip = XPNow + " change " + AppropriatelyPluralizedPoints(XPNow) + ", " + (xpForNextLevel - XPNow) + " more needed to reach level " + nextLevel;
                        _visualization = progressVisualisation(XPNow - XPChange, XPNow, xpForNextLevel, levelAfterChange, nextLevel);
                    }
                    else
                    {
                        // When the level moved, the bar's maximum is the cost between the old and
                        // new levels, and its end labels are those two levels.
                        xpForNextLevel = new XPChangeStrategy().GetCostForIncreaseFromTo(levelBefore, levelAfterChange, q.PyramidNumberIncreaseLimit);
                        _visualization = progressVisualisation(levelAfterChange-XPChange, xpForNextLevel, xpForNextLevel, levelBefore, levelAfterChange);
                    }
                }

                // Appended through Message, so the note reaches _message only; the share text
                // built next does not include it.
                if (q.AllowedOn == QualityAllowedOn.User)
                {
                    Message += "[This is a metaquality! It will appear on your user profile, and may unlock new starting options in other worlds.]";    
		        }
    		    
                // Needs _shareMessage, which every branch above sets before this point.
                SetShareLink(q);
                // For example, quality 12 at level 3 with XPNow 2 gives
                // "displayQualityAs(12,3,2);".
                Script = "displayQualityAs(" + q.Id + "," + levelAfterChange + "," + XPNow + ");";
            }
        }

        /// <summary>
        /// Picks a category-specific pair of templates with the quality name as {0}. Only the
        /// default pair uses {1}, the level description; string.Format ignores that unused argument
        /// for the other categories.
        /// </summary>
        private void AcquisitionMessageForQualityAndCategory(Quality q, int levelAfter, Category category)
        {
            string message;
            string shareMessage;
            switch (category)
            {
                case Category.Story:
                    message = "A twist in your tale! You are now <strong>{0}</strong>.";
                    shareMessage = "A twist in my tale! I am now {0}.";
                    break;
                case Category.Acquaintance:
                    message = "You've made a friend, or at least a contact: <strong>{0}</strong>.";
                    shareMessage = "I've made a friend, or at least a contact: {0}.";
                    break;
                case Category.Accomplishment:
                    message = "An Accomplishment! You are now <strong>{0}</strong>.";
                    shareMessage = "An Accomplishment! I am now {0}.";
                    break;
                case Category.Venture:
                    message = "Begun a new venture! <strong>{0}</strong>";
                    shareMessage = "I have begun a new venture!{0}";
                    break;
                case Category.Progress:
                    message = "<strong>{0}</strong> shows your progress in the venture.";
                    shareMessage = "{0} shows my progress in the venture.";
                    break;
                case Category.Ambition:
                    message = "Boldly done! You have chosen an Ambition! <strong>{0}</strong>";
                    shareMessage = "I have chosen an Ambition! {0}";
                    break;
                case Category.Route:
                    message = "You've learnt a new route: <strong>{0}</strong>";
                    shareMessage = "I've learnt a new route: {0}";
                    break;
                default:
                    message = "You've gained a new quality: <strong>{0}</strong> at {1}";
                    shareMessage = "I've gained a new quality: {0} at {1}";
                    break;
            }
            _message = string.Format(message, q.Name, q.QualityChangeDescription(levelAfter));
            _shareMessage = string.Format(shareMessage, q.Name, q.QualityChangeDescription(levelAfter));
        }

        /// <summary>
        /// Story losses get a twist text. Other categories mention equipped items only when
        /// effectiveLevelModifier is non-zero, describing that modifier as the remaining effective
        /// level.
        /// </summary>
        private void LossMessageForQualityAndCategory(Quality q, int levelAfter, Category category, int effectiveLevelModifier)
        {
            string message;
            string shareMessage;

            switch (category)
            {
                case Category.Story:
                    {
                        message = "A twist in your tale! You are no longer <strong>{0}</strong>.";
                        shareMessage = "A twist in my tale! I am no longer {0}.";
                    }
                    break;
                default:
                    {
                        if (effectiveLevelModifier == 0)
                        {
                            message = "You've lost a quality: <strong>{0}</strong>.";
                            shareMessage = "I've lost a quality: {0}.";
                        }
                        else
                        {
                            message = "You've lost a quality: <strong>{0}</strong>. (but your equipped items still give you an effective level of " + q.QualityChangeDescription(effectiveLevelModifier) + ").";
                            shareMessage = "I've lost a quality: {0}. (but my equipped items still give me an effective level of " + q.QualityChangeDescription(effectiveLevelModifier) + ").";

                        }
                    }
                    break;
            }


            _message = string.Format(message, q.Name);
            _shareMessage = string.Format(shareMessage, q.Name);
        }

    }
}
