/*
 * A held quality that also keeps its list of relationships.
 */
using System.Collections.Generic;

namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQPossessionWithRelationship : IQPossession
    {
        IList<Relationship> Relationships { get; set; }
    }
}
