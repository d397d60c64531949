using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Anything that holds qualities at levels and can have quality effects enacted on it.
    /// </summary>
    public interface IPossessesQualities
    {
        int GetEffectiveQualityLevel(Quality q);
        int GetEffectiveQualityLevel(int qualityId);
        int GetUnmodifiedQualityLevel(int qualityId);
        IQualityChangeMessage EnactQEffect(IQEffect qEffect);
        bool IsQualityAllowedOnThis(Quality q);
    }
}
