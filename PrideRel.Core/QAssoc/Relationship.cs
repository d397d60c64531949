namespace PrideRel.Core.QAssoc {
    using System;
    using PrideRel.Core.Interfaces;
    using PrideRel.Core.QAssoc.Interfaces;
    using PrideRel.Core.QAssoc.BaseClasses;
    /// <summary>
    /// A relationship represents the currency of *who you know* - reputation, in other words.
    ///
    /// This class is implicitly about attitudes - more complicated systems will have more nuance, and more complicated ways of handling circumstances.
    /// Far simpler would be to have Subject/Object/Quality/Level and just use qualities as regular qualities, and use the situation link for documentation purposes.
    /// eg. Resentment-of-Mr. Eliot-1 if this character thinks Mr. Eliot is jealous and spiteful.
    ///
    /// The reason this class is more complicated is because we need to easily get and set these qualities during player actions - it's the lowest common denominator.
    /// Identifying any qualities relevant to a relationship is reasonably hard, so we need a powerful system for making simple changes.
    /// (De)torrenting something, eg.
    /// "Value your-shop at +2, but only if your-shop exists
    /// </summary>
    public class Relationship : BaseQAssoc, IQAssocWithLevel
    {
        /// <summary>
        /// Level on its own, with no separate quality level, is the strength of the Subject's
        /// attitude toward the Object.
        /// </summary>
        public virtual int Level { get; set; }

        /// <summary>
        /// The one who possesses the quality.
        /// </summary>
        public virtual Character Subject { get; set; }

        /// <summary>
        /// The one who is the object of the quality possession.
        /// </summary>
        public virtual Character Object { get; set; }
    }
}
