/*
 * A bilateral effect between two characters, with a Mirroring flag added.
 */
namespace PrideRel.Core.QAssoc.Interfaces
{
    public interface IQEffectWithMirroring : IQEffectBilateral
    {
        bool Mirroring { get; set; }
    }
}
