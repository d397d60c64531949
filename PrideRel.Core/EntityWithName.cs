/*
 * Adds a settable virtual Name to Entity, implementing IHasName.
 */
using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core
{
    public class EntityWithName : Entity, IHasName
    {
        public virtual string Name { get; set; }
    }
}
