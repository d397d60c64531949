namespace PrideRel.Core.QAssocExtensions {
    using System.Collections.Generic;
    using PrideRel.Core.QAssoc.Interfaces;
    using PrideRel.Core.Result;

    /// <summary>
    /// QAssoc extensions that allow QEffects
    /// to be implemented between two entities.
    /// </summary>
    public static class QAssocBilateralExtensions
    {
        /// <summary>
        /// Applies a list of bilateral qeffects to a character.
        /// Will automatically turn IQEffectWithRelationship into IQEffectWithMirroring
        /// or even just IQEffect. The message will be added to the primary message list.
        /// </summary>
        /// <param name="list">A list of QEffects to be applied</param>
        /// <param name="primary">The main by this qEffect list.</param>
        /// <param name="secondary">The object-equivalent.</param>
        /// <returns>A populated qualityChangeMessage. May be empty.</returns>
        public static CoreResultInfo EnactBilateralQEffects<T>(this IList<T> list, Character primary, Character secondary) where T : IQEffectBilateral {
            // The result starts out failed and becomes successful once any effect is applied.
            var result = new CoreResultInfo(false);
            foreach(var qEffect in list)
                {
                    // Effects whose range conditions the primary does not meet are skipped; the
                    // check can add messages to the result.
                    if (qEffect.PossessorSatisfiesQualityRanges(primary, ref result))
                        {
                    var qEffectWithReltionship = qEffect as IQEffectWithRelationship;
                    // Relationship handling wins over mirroring, but only when the quality can
                    // hold relationships; otherwise the effect falls through to the mirroring
                    // check.
                    if (qEffectWithReltionship != null && qEffectWithReltionship.AssociatedQuality.RelationshipCapable) {
                        qEffectWithReltionship.EnactRelationshipQualityEffect(primary, secondary, ref result);
                    } else {
                        var qEffectWithMirroring = qEffect as IQEffectWithMirroring;
                        if (qEffectWithMirroring != null && qEffectWithMirroring.Mirroring) {
                            qEffectWithMirroring.MirrorQualityEffect(primary, secondary, ref result);
                        } else {
                            // With neither a relationship nor mirroring, the effect is applied
                            // only to the primary and the secondary is untouched.
                            result.AddMessage(primary.EnactQEffect(qEffect)); 
                            result.Success = true;
                            }
                        }
                    }
                }

            return result;
        }
    }
}
