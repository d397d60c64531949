/*
 * A news entry with a heading, image, timestamp and HTML body; IsForPremium is nullable, so it may
 * be left unset.
 */
namespace PrideRel.Core {
    using System;
    using PrideRel.Core.Constants;
    using PrideRel.Core.Interfaces;

    public class NewsItem : Entity
    {
        public virtual string Heading { get; set; }
        public virtual string Image { get; set; }
        public virtual DateTime AtDateTime { get; set; }
        public virtual string Html { get; set; }
        public virtual bool? IsForPremium { get; set; }
    }
}
