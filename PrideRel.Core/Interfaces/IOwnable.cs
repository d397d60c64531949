namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Marks content that has an owner.
    /// </summary>
    public interface IOwnable
    {
    }
}
