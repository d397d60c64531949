using System.Collections.Generic;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;

namespace PrideRel.Core
{
	/// <summary>
	/// A node of the story tree: a root event is a storylet, with branches as its choices; an event
	/// reached through a branch is one of that branch's outcomes, and its effects are enacted on
	/// arrival.
	/// </summary>
	public class Event : Entity
	{
		public Event()
		{
			ChildBranches = new List<Branch>();
			QualitiesAffected = new List<EventQEffect>();
		}

		public virtual string Name { get; set; }
		public virtual string Description { get; set; }
		public virtual string Teaser { get; set; }
		public virtual Urgency Urgency { get; set; }
		public virtual World World { get; set; }

		public virtual Branch ParentBranch { get; set; }
		public virtual IList<Branch> ChildBranches { get; set; }

		public virtual IList<EventQEffect> QualitiesAffected { get; set; }

		public virtual bool IsRootEvent
		{
			get { return ParentBranch == null; }
		}
	}
}
