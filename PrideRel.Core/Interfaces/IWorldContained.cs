namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Anything that belongs to one world.
    /// </summary>
    public interface IWorldContained
    {
        World World { get; }
    }
}
