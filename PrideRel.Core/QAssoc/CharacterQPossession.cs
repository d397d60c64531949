using System.Collections.Generic;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc
{
    public class CharacterQPossession : BaseQPossession, IQPossessionWithRelationship
    {
        public virtual string Name { get; set; }
        public virtual CharacterQPossession EquippedPossession { get; set; }

        public virtual IList<Relationship> Relationships { get; set; }

        /// <summary>
        /// Relationships starts empty, never null, for every new possession.
        /// </summary>
        public CharacterQPossession()
        {
            //we need to do this for NHibernate as every child collection must be initialised (except bags)
            Relationships = new List<Relationship>();
        }

        public override string GetPossessionName() //override always required with CharacterQPossession
        {
            // Throws if AssociatedQuality is null.
            string characterName = AssociatedQuality.Name; //ToString is defined as AssociatedQuality.Name
            if (!string.IsNullOrEmpty(Name)) //but we also want to add an optional relationship-changeable name in brackets after it if it's present
            {
                // A custom name wraps the quality name, e.g. Name "Bob" on quality "Friend" gives
                // "Bob (Friend)"; null or empty Name leaves just the quality name.
                characterName = Name + " (" + characterName + ")";
            }
            return characterName;
        }
    }
}
