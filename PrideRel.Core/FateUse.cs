/*
 * Entity recording a spend of fate: character, quantity, purpose and time, linked to a like and a
 * branch. It also carries four integer fields named after stats.
 */
using System;

namespace PrideRel.Core
{
	public class FateUse : Entity
	{
		public virtual Like Like { get; set; }
		public virtual Branch Branch { get; set; }
		public virtual Character ForCharacter { get; set; }
		public virtual Int32 Quantity { get; set; }
		public virtual CurrencyUsePurpose ForPurpose { get; set; }
		public virtual DateTime AtDateTime { get; set; }
		public virtual Int32 Persuasive { get; set; }
		public virtual Int32 Dangerous { get; set; }
		public virtual Int32 Watchful { get; set; }
		public virtual Int32 Shadowy { get; set; }
	}
}
