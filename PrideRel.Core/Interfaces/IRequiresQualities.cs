using System.Collections.Generic;
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Anything locked behind quality requirements.
    /// </summary>
    public interface IRequiresQualities
    {
        IEnumerable<BaseQRequirement> QualitiesRequired { get; }
    }
}
