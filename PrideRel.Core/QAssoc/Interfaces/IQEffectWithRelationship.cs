/*
 * A bilateral effect that Character.EnactRelationshipQEffect takes along with the other character.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQEffectWithRelationship : IQEffectBilateral
    {
    }
}
