namespace PrideRel.Core.Result
{
    /// <summary>
    /// A message telling of a change to a quality.
    /// </summary>
    public interface IQualityChangeMessage : ICoreMessage
    {
    }
}
