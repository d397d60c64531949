/*
 * Entity recording a like of an event within a world by a user and a character, with a donation
 * size, stage and time.
 */
using System;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
	public class Like : Entity, IWorldContained
	{
		public Like()
		{
			// AtDateTime is stamped from the shared provider clock on construction.
			AtDateTime = Clock.Instance.Now();
		}

		public virtual World World { get; set; }
		public virtual Event Event { get; set; }
		public virtual User User { get; set; }
		public virtual Character Character { get; set; }
		public virtual Int32 DonationSize { get; set; }
		public virtual AtStage AtStage { get; set; }
		public virtual DateTime AtDateTime { get; set; }
	}
}
