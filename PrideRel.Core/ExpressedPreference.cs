/*
 * Entity recording that a user liked or disliked a named item of one content class, with a
 * description and a time.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
	public class ExpressedPreference : Entity
	{
		public ExpressedPreference()
		{
			// At is stamped from the shared provider clock when the object is built; callers may
			// overwrite it later.
			At = Clock.Instance.Now();
		}

		public virtual String ItemName { get; set; }
		public virtual String Description { get; set; }
		public virtual ContentClass ContentClass { get; set; }
		public virtual Boolean Liked { get; set; }
		public virtual User User { get; set; }
		public virtual DateTime At { get; set; }
	}
}
