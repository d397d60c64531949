namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// A change to a quality: by Level, or set to exactly a value, each optionally by an advanced
    /// expression, and only within the OnlyIf range.
    /// </summary>
    public interface IQEffect : IQAssocWithLevel
    {
        int? OnlyIfAtLeast { get; set; }
        int? OnlyIfNoMoreThan { get; set; }
        int? SetToExactly { get; set; }
        string ChangeByAdvanced { get; set; }
        string SetToExactlyAdvanced { get; set; }
        Quality TargetQuality { get; set; }
        int? TargetLevel { get; set; }
        string CompletionMessage { get; set; }
        bool ForceEquip { get; set; }
    }
}
