/*
 * Adds no members, so it applies BaseQRequirement's min and max level checks unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using PrideRel.Core.Enums;
using PrideRel.Core.Utility;

namespace PrideRel.Core.QAssoc {
    public class PersonaQRequirement : BaseClasses.BaseQRequirement
    {
    }
}
