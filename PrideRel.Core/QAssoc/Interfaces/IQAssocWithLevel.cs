/*
 * A quality association that also carries a level, the base shared by effects and possessions.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQAssocWithLevel : IQAssoc
    {
        int Level { get; set; }
    }
}
