namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A quality held at a level, with the XP towards the next one.
    /// </summary>
    public interface IQPossession : IQAssocWithLevel
    {
        int XP { get; set; }
        Quality TargetQuality { get; set; }
        int? TargetLevel { get; set; }
        string CompletionMessage { get; set; }
    }
}
