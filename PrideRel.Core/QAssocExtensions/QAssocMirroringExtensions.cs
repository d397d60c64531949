namespace PrideRel.Core.QAssocExtensions {
    using System;
    using System.Collections.Generic;
    using PrideRel.Core.Interfaces;
    using PrideRel.Core.QAssoc;
    using PrideRel.Core.QAssoc.BaseClasses;
    using PrideRel.Core.QAssoc.Interfaces;
    using PrideRel.Core.Result;
    using System.Linq;

    /// <summary>
    /// QAssocExtensions that allow a mirroring QEffect
    /// to be implemented on a QPossessor.
    /// </summary>
    public static class QAssocMirroringExtensions
    {
        /// <summary>
        /// Applies a mirroring QEffect to a target, automatically
        /// reversing QEffect on the primary. Works alongside
        /// EnactBilateralQEffect.
        /// </summary>
        /// <param name="mirroredQEffect">The primary's qEffect. Mirroring should be set to true.</param>
        /// <param name="primary">The primary IPossessesQualities of this qEffect</param>
        /// <param name="secondary">The secondary IPossessesQualities of this qEffect</param>
        public static void MirrorQualityEffect<T>(this T mirroredQEffect, IPossessesQualities primary, IPossessesQualities secondary, ref CoreResultInfo result) where T : IQEffectWithMirroring
        {
            // set-to-exactlys are immune to mirroring
            if (mirroredQEffect.SetToExactly.HasValue) return;
            // secondary character *loses* only as many points as primary character *gains* (So if we're setting you to 5 and you only have 2, we set you to 2.)
            int actualLevel = Math.Min(mirroredQEffect.Level, secondary.GetEffectiveQualityLevel(mirroredQEffect.AssociatedQuality));

            // The amount moved is limited by what the secondary holds: a level of 5 with the
            // secondary on 2 moves 2, and with the secondary on 0 nothing happens.
            if (actualLevel <= 0) return; // Stop processing if there's nothing to happen.

            // Only the level and range limits are copied, so advanced expressions and
            // set-to-exactly on the original do not carry over to the primary.
            var qEffectForPrimary = new BaseQEffect(){
                AssociatedQuality = mirroredQEffect.AssociatedQuality,
                Level = actualLevel,
                OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast,
                OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan
                };

            var mirroredResultInfo = new CoreResultInfo();

            // The secondary must also meet the range limits before either side changes; messages
            // from that check go to a throwaway result, not the caller's.
            if (mirroredQEffect.Mirroring && !mirroredQEffect.PossessorSatisfiesQualityRanges(secondary, ref mirroredResultInfo))
                { return; }

            result.Success = true;
            result.AddMessage(primary.EnactQEffect(qEffectForPrimary));

            if (mirroredQEffect.Mirroring)
                {
                var qEffectForSecondary = new BaseQEffect()
                    {
                    AssociatedQuality = mirroredQEffect.AssociatedQuality,
                    Level = -actualLevel,
                    OnlyIfAtLeast = mirroredQEffect.OnlyIfAtLeast,
                    OnlyIfNoMoreThan = mirroredQEffect.OnlyIfNoMoreThan
                    };

                // Messages for the secondary are kept apart from those for the primary.
                result.AddSecondaryMessage(secondary.EnactQEffect(qEffectForSecondary));
                }
        }


        /// <summary>
        /// Takes a QEffect and maps it up to a mirrored qEffect.
        /// Probably desperately unsafe. Do not use on lists of children
        /// of other classes who might want a shot at these qEffects
        /// </summary>
        /// <param name="list">The list to add or update</param>
        /// <param name="qEffect">The qEffect that will either add a new entry to the list, or be mapped to an existing one.</param>
        public static void SpecifyMirroredQualityEffect<T>(this IList<T> list, T qEffect)
            where T : class, IQEffectWithMirroring, new()
        {
            // Effects are matched on AssociatedQuality using ==, so at most one entry per quality
            // is updated and any later duplicates are left alone.
            var actualQEffect = list.FirstOrDefault(x => x.AssociatedQuality == qEffect.AssociatedQuality);
            bool isNew = actualQEffect == null;

            if (isNew)
                list.Add(qEffect);
            else
                {
                // An existing entry is updated field by field, so the list keeps its original
                // instance and identity.
                actualQEffect.SetToExactlyAdvanced = qEffect.SetToExactlyAdvanced;
                actualQEffect.ChangeByAdvanced = qEffect.ChangeByAdvanced;
                actualQEffect.AssociatedQuality = qEffect.AssociatedQuality;
                actualQEffect.CompletionMessage = qEffect.CompletionMessage;
                actualQEffect.TargetLevel = qEffect.TargetLevel;
                actualQEffect.Level = qEffect.Level;
                actualQEffect.Mirroring = qEffect.Mirroring;
                actualQEffect.OnlyIfAtLeast = qEffect.OnlyIfAtLeast;
                actualQEffect.OnlyIfNoMoreThan = qEffect.OnlyIfNoMoreThan;
                actualQEffect.SetToExactly = qEffect.SetToExactly;
                }
        }

    }

}
