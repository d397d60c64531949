/*
 * Extension methods that build and apply lists of quality effects on anything that possesses
 * qualities. EnactQualityEffects walks a list and keeps the effects whose quality is allowed on
 * the possessor and whose level bounds the possessor meets. It then folds each one's outcome from
 * EnactQualityEffect into a single result. SpecifyQualityEffect is the editing side: it creates,
 * updates or removes the one effect per quality in a list, and the level queries check a list for
 * a quality by Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;
using System;

namespace PrideRel.Core.QAssocExtensions
{
    public static class QAssocEffectExtensions
    {
        public static CoreResultInfo EnactQualityEffects<T>(this IList<T> list, IPossessesQualities onQualityPossessor, bool enactCapacityDependent) where T : IQEffect
        {
            var qcr = new CoreResultInfo(true);

            // If any effect lacks its loaded quality, the whole call fails before any effect is
            // enacted, and the message names the missing AssociatedQualityId values.
            if (list.Any(x => x.AssociatedQuality == null))
            {
                var stringbuilder = new StringBuilder();
                list.Where(x => x.AssociatedQuality == null).ToList().ForEach(x => stringbuilder.Append(x.AssociatedQualityId));
                throw new Exception("missing quality:" + stringbuilder);
            }

            // The filter is evaluated lazily as the loop runs, so each effect is tested against
            // the possessor's state after the earlier effects in the list have been enacted.
            foreach(var qa in list.Where(qa => onQualityPossessor.IsQualityAllowedOnThis(qa.AssociatedQuality) && qa.PossessorSatisfiesQualityRanges(onQualityPossessor, ref qcr)))
            {
                qcr.Append(EnactQualityEffect(qa, onQualityPossessor));
            }

            return qcr;
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level) where T : class, IQEffect, new()
        {
            return SpecifyQualityEffect(list, q, level, null, null, null);
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level, int? onlyIfAtLeast, int? onlyIfNoMoreThan, int? setToExactly) where T : class, IQEffect, new()
        {
            // The long overload takes onlyIfNoMoreThan before onlyIfAtLeast. The advanced strings,
            // target fields and completion message are left null, and forceEquip is false.
            return SpecifyQualityEffect(list, q, level, setToExactly, null, null, onlyIfNoMoreThan, onlyIfAtLeast, false, null, null, null);
        }

        public static IQAssoc SpecifyQualityEffect<T>(this IList<T> list, Quality q, int level, int? setToExactly, string advancedChangeBy, string advancedSetTo, int? onlyIfNoMoreThan, int? onlyIfAtLeast, bool forceEquip, Quality targetQuality, int? targetLevel, string completionMessage) where T : class, IQEffect, new()
        {
            // SingleOrDefault expects at most one effect per quality and throws
            // InvalidOperationException if two match q.
            var qa = list.SingleOrDefault(qa2 => qa2.AssociatedQuality == q);

            if (qa != null) // already has some association with this quality
            {
				// An existing effect set to level 0 with no exact or advanced value is removed and
				// null returned. For a quality not yet in the list, the same inputs still add an
				// entry below.
				if(level == 0 && !setToExactly.HasValue && String.IsNullOrEmpty(advancedSetTo) && String.IsNullOrEmpty(advancedChangeBy))
                {
                    list.RemoveQuality(q);
                    return null;
                }

                // Every field is overwritten, so an update clears any bound or target the caller
                // passes as null.
                qa.Level = level;
                qa.OnlyIfAtLeast = onlyIfAtLeast;
                qa.OnlyIfNoMoreThan = onlyIfNoMoreThan;
                qa.SetToExactly = setToExactly;
                qa.TargetQuality = targetQuality;
                qa.TargetLevel = targetLevel;
                qa.CompletionMessage = completionMessage;
                qa.ChangeByAdvanced = advancedChangeBy;
                qa.SetToExactlyAdvanced = advancedSetTo;
                qa.ForceEquip = forceEquip;
                return qa;
            }

            var newqa = new T();
            newqa.AssociatedQuality = q;
            newqa.Level = level;
            newqa.OnlyIfAtLeast = onlyIfAtLeast;
            newqa.OnlyIfNoMoreThan = onlyIfNoMoreThan;
            newqa.SetToExactly = setToExactly;
            newqa.ChangeByAdvanced = advancedChangeBy;
            newqa.SetToExactlyAdvanced = advancedSetTo;
            newqa.TargetQuality = targetQuality;
            newqa.TargetLevel = targetLevel;
            newqa.CompletionMessage = completionMessage;
            newqa.ForceEquip = forceEquip;

            list.Add(newqa);
            return newqa;
        }

        public static bool AffectsQualityAtLevelOrBetter<T>(this IList<T> list, int id, int level) where T : class, IQAssocWithLevel
        {
            // Matches on the quality's Id, so each entry needs AssociatedQuality loaded; e.g. an
            // effect at level 3 satisfies a request for level 2 or 3 but not 4.
            return list.Any(qa => (qa.AssociatedQuality.Id == id && qa.Level >= level));
        }

        public static bool AffectsQualityAtExactLevel<T>(this IList<T> list, int id, int level) where T : class, IQAssocWithLevel
        {
            return list.Any(qa => (qa.AssociatedQuality.Id == id && qa.Level == level));
        }

        /// <summary>
        /// Whether the possessor's effective level of the quality lies within OnlyIfAtLeast and
        /// OnlyIfNoMoreThan; a null bound does not limit.
        /// </summary>
        public static bool PossessorSatisfiesQualityRanges(this IQEffect qeffect, IPossessesQualities ihq, ref CoreResultInfo result)
        {
            // Example: with OnlyIfAtLeast 2 and OnlyIfNoMoreThan 5, effective levels 2 to 5 pass
            // and 6 fails; with both bounds null, every level passes.
            int level = ihq.GetEffectiveQualityLevel(qeffect.AssociatedQuality);
            return (!qeffect.OnlyIfAtLeast.HasValue || level >= qeffect.OnlyIfAtLeast.Value)
                && (!qeffect.OnlyIfNoMoreThan.HasValue || level <= qeffect.OnlyIfNoMoreThan.Value);
        }

        /// <summary>
        /// An effect that names a target quality hands it on to the possession, with its target
        /// level and completion message.
        /// </summary>
        public static void ConferTargetProperties(this IQEffect qeffect, IQPossession qPossession)
        {
            // Without a target quality nothing is copied, so the possession keeps any target it
            // already had.
            if (qeffect.TargetQuality == null) return;
            qPossession.TargetQuality = qeffect.TargetQuality;
            qPossession.TargetLevel = qeffect.TargetLevel;
            qPossession.CompletionMessage = qeffect.CompletionMessage;
        }

        public static CoreResultInfo EnactQualityEffect(this IQEffect qeffect, IPossessesQualities ihq)
        {
            var crr = new CoreResultInfo();
            // The possessor applies the effect itself; its message is wrapped in a fresh result so
            // callers can Append it.
            crr.AddMessage(ihq.EnactQEffect(qeffect));
            return crr;
        }

    }
}
