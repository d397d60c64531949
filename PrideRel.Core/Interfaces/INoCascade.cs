namespace PrideRel.Core.Interfaces
{
    /// <summary>
    /// Marks an entity whose associations are not cascaded.
    /// </summary>
    public interface INoCascade
    {
    }
}
