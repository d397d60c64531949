/*
 * Quality requirement with an optional difficulty level, a relationship direction and a flag for
 * staying visible when failed; new instances start with Direction set to NoDirection.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class ActInviterQRequirement : BaseQRequirement, IQRequirementWithDifficulty, IQRequirementWithRelationshipDirection, IQRequirementWithVisibleWhenFailed
    {
        public ActInviterQRequirement()
        {
            Direction = RelationshipDirection.NoDirection;
        }

        public virtual int? DifficultyLevel { get; set; }
        public virtual RelationshipDirection Direction { get; set; }
        public virtual bool VisibleWhenRequirementFailed { get; set; }

    }
}
