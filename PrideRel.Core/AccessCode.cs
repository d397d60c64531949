using System;
using System.Collections.Generic;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;

namespace PrideRel.Core
{
	public class AccessCode : Entity, IWorldContained, ITagged
	{
		public AccessCode()
		{
			// Both lists start empty so that Remaining can read AccessCodeUses.Count without a
			// null check on a new code.
			this.QualitiesAffected = new List<AccessCodeQEffect>();
			this.AccessCodeUses = new List<AccessCodeUse>();
		}
		public virtual IList<AccessCodeQEffect> QualitiesAffected { get; set; }
		public virtual string Name { get; set; }
		public virtual string ImageName { get; set; }
		/// <summary>
		/// The message that will be shown to the player immediately after creating the code.
		/// </summary>
		public virtual string InitialMessage { get; set; }
		/// <summary>
		/// If applicable, the message shown to the player when they use the code
		/// </summary>
		public virtual string CompletedMessage { get; set; }
		/// <summary>
		/// Name of the relevant item. Only used for gift codes.
		/// </summary>
		public virtual string ItemName { get; set; }
		/// <summary>
		/// The tag with which the code should be associated.
		/// </summary>
		public virtual string Tag { get; set; }
		/// <summary>
		/// The number of times the code can be used.
		/// </summary>
		public virtual Nullable<int> Uses { get; set; }
		/// <summary>
		/// The time at which the code expires
		/// </summary>
		public virtual Nullable<DateTime> ExpiresAt { get; set; }
		/// <summary>
		/// For what kind of objects does this code apply.
		/// </summary>
		public virtual AppliesTo AppliesTo { get; set; }
		/// <summary>
		/// The number of times this code has been used.
		/// </summary>
		public virtual int TimesUsed { get; set; }
		/// <summary>
		/// A list of the usages of this code
		/// </summary>
		public virtual IList<AccessCodeUse> AccessCodeUses { get; set; }
		public virtual World World { get; set; }
		/// <summary>
		/// The act that the access code will grant access to.
		/// </summary>
		public virtual Act Act { get; set; }
		/// <summary>
		/// Determines where the access code shows up on the user's quicklinks
		/// </summary>
		public virtual AccessCodeVisibility Visibility { get; set; }
		/// <summary>
		/// In the case of a gift code, the player that created it
		/// </summary>
		public virtual User Inviter { get; set; }

		/// <summary>
		/// How many time the code can be used by someone new. Null if the code doesn't have usages.
		/// </summary>
		public virtual Nullable<int> Remaining
		{
			// This is counted from the AccessCodeUses records, not from TimesUsed, so the two can
			// differ. Example: Uses 5 with 2 recorded uses gives 3. Nothing clamps the result, so
			// more records than Uses gives a negative value. A null Uses always gives null
			// whatever the count. A null AccessCodeUses list throws here when Uses is set.
			get
			{
				if (this.Uses == null)
					return null;
				else
					return this.Uses - this.AccessCodeUses.Count;
			}
		}
	}
}
