/*
 * Quality requirement with an optional difficulty level and a relationship direction; new
 * instances start at AsSubject, where ActInviterQRequirement starts at NoDirection.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class ActQRequirement : BaseQRequirement, IQRequirementWithDifficulty, IQRequirementWithRelationshipDirection
    {
        public ActQRequirement()
        {
            Direction = RelationshipDirection.AsSubject;
        }

        public virtual int? DifficultyLevel { get; set; }
        public virtual RelationshipDirection Direction { get; set; }

    }
}
