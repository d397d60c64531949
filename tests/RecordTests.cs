/*
 * Checks record types against a clock fixed at one instant. It covers storylet cards built from
 * root events, hunting bonuses that grow with elapsed time, feed message text and ages, invitation
 * state, the world of circles and invitations, access code use counts, and grouping of codes by
 * tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.ExtensionMethods.IEnumerableExtension;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Tests
{
	public class RecordTests : TestQualities
	{
		private readonly DateTime now = new DateTime(2026, 12, 13, 10, 0, 0);

		public RecordTests()
		{
			// Ago and the hunting bonus both read this shared clock, so it is fixed again for each
			// test.
			Clock.Instance.SetNow(now);
		}

		#region Storylet cards
		[Fact]
		public void StoryletCard_IsMadeFromARootEventOnly()
		{
			var root = new Event { Name = "A locked study", Teaser = "Someone has been here." };
			var character = new Character();

			var card = new StoryletCard(root, character);

			Assert.Same(root, card.RootEvent);
			Assert.Equal("Someone has been here.", card.Teaser);
			Assert.True(card.RecentlyAcquired);

			var outcome = new Event();
			// Becoming a branch's success event makes the event an outcome rather than a root, so
			// a card refuses it.
			new Branch().SetSuccessEvent(outcome);
			Assert.Throws<ArgumentException>(() => new StoryletCard(outcome, character));
			// Null arguments throw a plain Exception with a message naming the argument, not
			// ArgumentNullException.
			Assert.Equal("StoryletCard: event is null", Assert.Throws<Exception>(() => new StoryletCard(null, character)).Message);
			Assert.Equal("StoryletCard: character is null", Assert.Throws<Exception>(() => new StoryletCard(root, null)).Message);
		}
		#endregion

		#region Hunting
		[Fact]
		public void Hunting_BonusGrowsPerWholeQuarterHourUpToTheLevel()
		{
			var stealth = Ability(1, "Stealth");
			var hunter = new Character();
			hunter.QualitiesPossessedList.AddQuality(stealth, 100);
			var hunting = new Hunting { Hunter = hunter, FromDateTime = now.AddMinutes(-47) };

			// 47 minutes hold 3 whole quarter hours and give a bonus of 6, well under the level of
			// 100.
			Assert.Equal(6, hunting.CurrentBonusFrom("Stealth"));

			hunter.QualitiesPossessedList.Single().Level = 10;
			hunting.FromDateTime = now.AddMinutes(-15);
			// Exactly 15 minutes count as one whole quarter hour and give 1.
			Assert.Equal(1, hunting.CurrentBonusFrom("Stealth"));

			hunting.FromDateTime = now.AddDays(-30);
			// After 30 days the bonus stops at the level of 10.
			Assert.Equal(10, hunting.CurrentBonusFrom("Stealth"));
			// A quality the hunter does not hold gives 0.
			Assert.Equal(0, hunting.CurrentBonusFrom("Luck"));
		}
		#endregion

		#region Social records
		[Fact]
		public void FeedMessage_SaysHowLongAgo()
		{
			var message = new FeedMessage { Description = "@Ann wrote to @Bob" };

			// The "@" markers are stripped from the description.
			Assert.Equal("Ann wrote to Bob", message.MessageForLandingPage());
			message.At = now.AddDays(-3);
			Assert.Equal("3 days ago", message.Ago());
			message.At = now.AddHours(-1);
			// One hour is worded in the singular.
			Assert.Equal("1 hour ago", message.Ago());
			message.At = now.AddSeconds(-30);
			Assert.Equal("30 seconds ago", message.Ago());
			message.At = now.AddMinutes(5);
			// A time in the future reads as "just now".
			Assert.Equal("just now", message.Ago());
		}

		[Fact]
		public void FeedMessage_HasActiveInvitationOnlyForAnActiveOne()
		{
			var message = new FeedMessage();
			Assert.False(message.HasActiveInvitation());

			message.Invitation = new Invitation { State = InvitationState.Active };
			Assert.True(message.HasActiveInvitation());

			message.Invitation.State = InvitationState.Cancelled;
			Assert.False(message.HasActiveInvitation());
		}

		[Fact]
		public void WorldOfInvitationAndCircle_ComesFromTheActOrTheOwner()
		{
			var actWorld = new World { Id = 1 };
			var ownerWorld = new World { Id = 2 };
			var circle = new Circle { Owner = new Character { World = ownerWorld } };

			Assert.Same(ownerWorld, circle.World);
			Assert.Same(actWorld, new Invitation { Act = new Act { World = actWorld }, Circle = circle }.World);
			// The invitation takes its act's world when the act has one, and otherwise the
			// circle's world, which comes from the circle's owner.
			Assert.Same(ownerWorld, new Invitation { Act = new Act(), Circle = circle }.World);
		}

		[Fact]
		public void AccessCode_RemainingCountsRecordedUses()
		{
			var code = new AccessCode { Uses = 5 };
			code.AccessCodeUses.Add(new AccessCodeUse());
			code.AccessCodeUses.Add(new AccessCodeUse());

			// Remaining is Uses minus the recorded uses: 5 - 2 = 3. With no Uses it is null.
			Assert.Equal(3, code.Remaining);
			code.Uses = null;
			Assert.Null(code.Remaining);
		}

		[Fact]
		public void GroupByTag_MergesTagsByCaseAndSpaceAndSortsByName()
		{
			var codes = new List<AccessCode>
			{
				new AccessCode { Name = "b", Tag = " news" },
				new AccessCode { Name = "a", Tag = "News" },
				new AccessCode { Name = "c" },
			};

			var groups = codes.GroupByTag();

			// " news" and "News" are trimmed and uppercased into one "NEWS" key, a missing tag
			// groups under "", and the keys come out in order.
			Assert.Equal(new[] { "", "NEWS" }, groups.Keys);
			Assert.Equal(new[] { "a", "b" }, groups["NEWS"].Select(x => x.Name));
		}
		#endregion
	}
}
