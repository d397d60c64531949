using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;

namespace PrideRel.Core.QAssoc
{
    public class BranchQRequirement : BaseQRequirement, IQRequirementWithVisibleWhenFailed, IQRequirementWithAdvancedDifficulty, IQRequirementWithDifficulty
    {
        /// <summary>
        /// Cached result of the last difficulty calculation, overwritten on every call, so it
        /// reflects only the most recent possessor.
        /// </summary>
        private int? _difficultyLevelForQualityPossessor;

        public virtual int? DifficultyLevel { get; set; }

        public virtual string DifficultyAdvanced { get; set; }

        public virtual bool VisibleWhenRequirementFailed { get; set; }

        //this shouldn't conflict with anything, it isn't used by nhibernate integration tables anywhere
        public virtual bool BranchVisibleWhenRequirementFailed
        {
            // Read-only alias of VisibleWhenRequirementFailed; both always return the same value.
            get { return VisibleWhenRequirementFailed; }
        }

        //set within the rules engine, so that we always have a temp variable containing
        //the calculated difficulty to use.
        public virtual int? GetDifficultyLevelForQualityPossessor(IPossessesQualities ihq)
        {
            // The advanced expression takes priority; the fixed DifficultyLevel is the fallback
            // only when the expression yields no value. E.g. an expression giving 7 beats a
            // DifficultyLevel of 3.
            _difficultyLevelForQualityPossessor = ihq.TryGetExpressionResultForQualityPossessor(DifficultyAdvanced);
            if (!_difficultyLevelForQualityPossessor.HasValue)
            {
                _difficultyLevelForQualityPossessor = DifficultyLevel;
            }

            return _difficultyLevelForQualityPossessor;
        }
    }
}
