using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses
{
    public class BaseQAssoc : Entity, IQAssoc
    {
        #region Associated Qualityizers!
        //we used to record an associated Quality by ID: but in all cases where we've replaced a Quality.XXX.ID with a .QualityName,
        //there IS a Quality. So now we store that Quality object itself. This fixes some unit tests, and should be more efficient as
        //the underlying tables already had a ForeignKey constraint from their AssociatedId to Quality(Id). We were essentially
        //duplicating that space in the database anyway!
        public virtual Quality AssociatedQuality {get; set; }
        #endregion
        /// <summary>
        /// Set separately from AssociatedQuality; nothing here keeps the two in step.
        /// </summary>
        public virtual int AssociatedQualityId  { get; set; }
        #region Overrides

        public override string ToString()
        {
            // Throws if AssociatedQuality is null.
            return AssociatedQuality.Name;
        }

        #endregion
        #region Quality Convenience Methods
        /// <summary>
        /// Independent stored values, not read from AssociatedQuality, so they can differ from the
        /// linked quality.
        /// </summary>
        public virtual string QualityName { get; set; }




        public virtual string QualityDescription { get; set; }

        public virtual string QualityImage { get; set; }

        public virtual Nature? QualityNature { get; set; }

        public virtual Category? QualityCategory { get; set; }

        public virtual QualityAllowedOn? QualityAllowedOn { get; set; }
        #endregion
    }
}
