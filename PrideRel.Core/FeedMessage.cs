/*
 * Entity for one entry in a user's feed, optionally tied to an invitation and a character, with a
 * read flag. It offers helpers for landing-page text, invitation checks and a relative age string.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
	public class FeedMessage : Entity
	{
		public FeedMessage()
		{
			IsRead = false;
		}


		public virtual User User { get; set; }
		public virtual String Description { get; set; }
		public virtual DateTime At { get; set; }
		public virtual Invitation Invitation { get; set; }
		public virtual Character Character { get; set; }
		public virtual Boolean IsRead { get; set; }


		public virtual string MessageForLandingPage()
		{
			// Removes every '@' from the description; a null Description throws.
			return Description.Replace("@", "");
		}

		public virtual Boolean HasInvitation()
		{
			return !(this.Invitation == null);
		}

		public virtual Boolean HasActiveInvitation()
		{
			// A missing invitation gives false rather than throwing.
			return this.Invitation != null && this.Invitation.State == InvitationState.Active;
		}

		public virtual string Ago()
		{
			// Age is measured against the shared provider clock, so a future At gives a negative
			// span and falls through to "just now".
			var timeSpan = Clock.Instance.Now().Subtract(At);
			// Units are checked from largest to smallest, and each value is rounded. For example,
			// 30 hours is 1.25 days, which prints as "1 days ago". The exact-equality checks catch
			// only spans of whole units.
			if (timeSpan.TotalDays > 1)
				return Math.Round(timeSpan.TotalDays) + " days ago";
			if (timeSpan.TotalDays == 1)
				return Math.Round(timeSpan.TotalDays) + " day ago";
			if (timeSpan.TotalHours > 1)
				return Math.Round(timeSpan.TotalHours) + " hours ago";
			if (timeSpan.TotalHours == 1)
				return Math.Round(timeSpan.TotalHours) + " hour ago";
			if (timeSpan.TotalMinutes > 1)
				return Math.Round(timeSpan.TotalMinutes) + " minutes ago";
			if (timeSpan.TotalMinutes == 1)
				return Math.Round(timeSpan.TotalMinutes) + " minute ago";
			if (timeSpan.TotalSeconds > 1)
				return Math.Round(timeSpan.TotalSeconds) + " seconds ago";
			if (timeSpan.TotalSeconds == 1)
				return Math.Round(timeSpan.TotalSeconds) + " second ago";
			return "just now";
		}
	}
}
