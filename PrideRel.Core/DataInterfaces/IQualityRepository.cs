/*
 * Quality storage contract that adds an eager load of all quality content and the slot qualities
 * for a world.
 */
using System.Collections.Generic;
using PrideRel.Core.Enums;

namespace PrideRel.Core.DataInterfaces
{
    public interface IQualityRepository : IRepositoryWithNameGet<Quality>
    {
        IList<Quality> GetAllQualityContentEagerly();
        IEnumerable<Quality> GetSlotQualities(World world);
    }
}
