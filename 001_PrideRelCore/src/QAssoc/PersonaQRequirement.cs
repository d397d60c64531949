using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using PrideRel.Core.Enums;
using PrideRel.Core.Exceptions;
using PrideRel.Core.GameEngine;
using PrideRel.Core.Utility;

namespace PrideRel.Core.QAssoc {
    /// <summary>
    /// Requirement type with no members of its own; all behaviour comes from BaseQRequirement.
    /// </summary>
    public class PersonaQRequirement : BaseClasses.BaseQRequirement
    {
    }
}
