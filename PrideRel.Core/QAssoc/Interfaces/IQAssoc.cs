namespace PrideRel.Core.QAssoc.Interfaces
{
    /// <summary>
    /// An association with one quality.
    /// </summary>
    public interface IQAssoc
    {
        Quality AssociatedQuality { get; set; }
        int AssociatedQualityId { get; set; }
    }
}
