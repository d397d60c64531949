namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// A named item carrying a tag, as GroupByTag groups them.
    /// </summary>
    public interface ITagged
    {
        string Name { get; }
        string Tag { get; }
    }
}
