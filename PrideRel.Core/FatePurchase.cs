/*
 * Entity recording that a character bought a quantity of fate at a time, through a partner.
 */
using System;

namespace PrideRel.Core
{
	public class FatePurchase : Entity
	{
		public virtual DateTime AtDateTime { get; set; }
		public virtual Character Character { get; set; }
		public virtual Int32 Quantity { get; set; }
		public virtual Partner Partner { get; set; }
	}
}
