/*
 * Ways a relationship can be read: with no direction, or as subject.
 */
namespace PrideRel.Core.Enums
{
    public enum RelationshipDirection
    {
        NoDirection, AsSubject
    }
}
