using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    /// <summary>
    /// The effect settings: plain and advanced change or set-to-exactly, the OnlyIf range, and the
    /// target properties handed on to the possession.
    /// </summary>
    public abstract class BaseQExpression : BaseQAssocWithLevel, IQEffect
    {
        public virtual int? OnlyIfAtLeast { get; set; }
        public virtual int? OnlyIfNoMoreThan { get; set; }
        public virtual int? SetToExactly { get; set; }
        public virtual string ChangeByAdvanced { get; set; }
        public virtual string SetToExactlyAdvanced { get; set; }
        public virtual Quality TargetQuality { get; set; }
        public virtual int? TargetLevel { get; set; }
        public virtual string CompletionMessage { get; set; }
        public virtual bool ForceEquip { get; set; }
    }
}
