/*
 * Applies relationship-capable quality effects between a subject character and an object
 * character. A possession of the quality holds one Relationship per object, and after any change
 * its own Level is reset to the highest relationship level, or 0 when none remain. Effects without
 * an object may only lower or zero every relationship at once. Effects with an object adjust,
 * create or remove that object's single entry. Invalid effects throw instead of returning a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocRelationshipExtensions
    {
        /// <summary>
        /// Success is set to true whatever message comes back, including a cap message.
        /// </summary>
        public static void EnactRelationshipQualityEffect(this IQEffectWithRelationship relationshipQEffect, Character theSubject, Character theObject, ref CoreResultInfo coreResultInfo)
        {
            coreResultInfo.AddMessage(theSubject.EnactRelationshipQEffect(relationshipQEffect, theObject));
            coreResultInfo.Success = true;
        }

        public static IQualityChangeMessage EnactRelationshipQEffect<T>(this IList<T> list, Character theSubject, Character theObject, IQEffectWithRelationship qEffect)
            where T : class, IQPossession, new()
        {
            // These guards run before any change, so a rejected effect leaves the list untouched.
            if (theObject == theSubject)
                throw new Exception("relationships with oneself are not permitted");

            if (!qEffect.AssociatedQuality.RelationshipCapable)
                throw new Exception("quality " + qEffect.AssociatedQuality.Name + " is not relationship capable");

            // This is null when the list does not hold the quality yet, so the branches below
            // check HasQualityAtAll before reading it, and the method returns before the lines
            // after them when no branch found or made it.
            var matchingQPossession = (IQPossessionWithRelationship)list.FirstOrDefault(qa => qa.AssociatedQuality == qEffect.AssociatedQuality);

            Relationship relToCheck = null;
            if (theObject == null)
            {
                // With no object, only lowering or zeroing is allowed, and it applies to every
                // relationship the possession holds.
                if (qEffect.Level > 0)
                {
                    throw new Exception("Relationship qualities should not be positively modified without an object");
                }
                if (qEffect.SetToExactly != null)
                {
                    if (qEffect.SetToExactly.Value != 0)
                    {
                        throw new Exception("set to exactly other than zero on relationship qeffect");
                    }

                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        matchingQPossession.Level = qEffect.SetToExactly.Value;
                        matchingQPossession.Relationships.ToList().ForEach(x => x.Level = qEffect.SetToExactly.Value);
                    }
                }
                else
                {
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        var cap = qEffect.AssociatedQuality.Cap ?? int.MaxValue;

                        if (qEffect.Level > 0 && matchingQPossession.Level >= cap)
                        {
                            return new QualityCapMessage(qEffect.AssociatedQuality, cap);
                        }

                        if (qEffect.AssociatedQuality.UsePyramidNumbers)
                        {
                            throw new Exception("relationship qualities cannot use pyramid numbers");
                        }

                        // Example: a possession at 5 with relationships at 5 and 3 takes an effect
                        // of -2 and goes to 3, and both relationships become 3. An effect of -9
                        // floors at 0.
                        matchingQPossession.Level = Math.Max(matchingQPossession.Level + qEffect.Level, 0);
                        matchingQPossession.Relationships.ToList().ForEach(x => x.Level = matchingQPossession.Level);
                    }
                }
            }
            else
            {
                if (qEffect.SetToExactly != null)
                {
                    if (qEffect.SetToExactly.Value != 0)
                    {
                        throw new Exception("set to exactly other than zero on relationship qeffect");
                    }

                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        // SetToExactly 0 with an object removes only that object's entry and
                        // zeroes it, so the returned message still refers to it.
                        relToCheck = matchingQPossession.Relationships.FirstOrDefault(x => x.Object == theObject);
                        if (relToCheck != null)
                        {
                            matchingQPossession.Relationships.Remove(relToCheck);
                            relToCheck.Level = 0;
                        }
                    }
                }
                else
                {
                    if (list.HasQualityAtAll(qEffect.AssociatedQuality))
                    {
                        var cap = qEffect.AssociatedQuality.Cap ?? int.MaxValue;
                        relToCheck = matchingQPossession.Relationships.FirstOrDefault(x => x.Object == theObject);
                        // The cap is tested against the possession's level, which is its highest
                        // relationship, not this object's. With Cap 10 and some relationship at
                        // 10, a +1 toward an object at 2 is refused. An increase from below the
                        // cap is not clamped, so 8 plus 5 gives 13.
                        if (qEffect.Level > 0 && matchingQPossession.Level >= cap)
                        {
                            return new QualityCapMessage(qEffect.AssociatedQuality, cap);
                        }

                        if (qEffect.AssociatedQuality.UsePyramidNumbers)
                        {
                            throw new Exception("relationship qualities cannot use pyramid numbers");
                        }

                        if (relToCheck != null)
                        {
                            var newlevel = Math.Max(relToCheck.Level + qEffect.Level, 0);
                            // Reaching 0 drops the entry rather than keeping a zero-level
                            // relationship.
                            if (newlevel <= 0)
                            {
                                matchingQPossession.Relationships.Remove(relToCheck);
                                relToCheck.Level = 0;
                            }
                            else
                            {
                                relToCheck.Level = newlevel;
                            }
                        }
                        else if (qEffect.Level >= 0)
                        {
                            relToCheck = new Relationship
                                         {
                                             AssociatedQuality = qEffect.AssociatedQuality,
                                             Level = qEffect.Level,
                                             Subject = theSubject,
                                             Object = theObject,
                                         };
                            matchingQPossession.Relationships.Add(relToCheck);
                        }
                    }
                    else if (qEffect.Level >= 0)
                    {
                        // The possession is created at level 0 and takes its level from the new
                        // relationship in the recompute below.
                        matchingQPossession = (IQPossessionWithRelationship)list.AddQuality(qEffect.AssociatedQuality, 0);
                        relToCheck = new Relationship
                                     {
                                         Level = qEffect.Level,
                                         Subject = theSubject,
                                         Object = theObject,
                                         AssociatedQuality = qEffect.AssociatedQuality
                                     };
                        matchingQPossession.Relationships.Add(relToCheck);
                    }
                }
            }

            // This is null when the quality was missing and nothing was created: a negative
            // effect, an effect with no object, or SetToExactly.
            if (matchingQPossession == null) return null;

            // Example: relationships at 4 and 7 give 7, and after the last one is removed the
            // possession drops to 0.
            matchingQPossession.Level = matchingQPossession.Relationships.Any()
                ? matchingQPossession.Relationships.Max(x => x.Level)
                : 0;

            qEffect.ConferTargetProperties(matchingQPossession);
            // The relationship part is null on the paths with no object, and when no entry for the
            // object existed and none was made.
            return new RelationshipQualityChangeMessage(matchingQPossession, relToCheck);
        }
    }
}
