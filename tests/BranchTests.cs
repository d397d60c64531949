/*
 * Drives Branch end to end against a Character: each test fixes the roll through Dice.Instance,
 * calls Follow or a requirement query, then checks the event reached, the result messages and the
 * possessions. xUnit builds a new instance for each test, so the fields and constructor give every
 * test a fresh fixture: Watchful 3 tested at difficulty 4, Clue 1, a success event adding 2 Clue
 * and a default event taking 1. A test that rewires the branch, such as clearing its success
 * event, changes only its own run.
 */
using System;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Arbiters;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Tests
{
	public class BranchTests : TestQualities
	{
		private readonly Quality watchful = Ability(1, "Watchful");
		private readonly Quality clue = Thing(2, "Clue");
		private readonly Quality charm = Thing(3, "Lucky Charm");
		private readonly Character character = new Character { Name = "Miss Finch" };
		private readonly Event storylet = new Event { Id = 10, Name = "A locked study" };
		private readonly Event success = new Event { Id = 11, Name = "A hidden drawer" };
		private readonly Event failure = new Event { Id = 12, Name = "Footsteps" };
		private readonly Branch branch = new Branch { Id = 20, Name = "Search the desk" };

		public BranchTests()
		{
			character.QualitiesPossessedList.AddQuality(watchful, 3);
			character.QualitiesPossessedList.AddQuality(clue, 1);
			storylet.ChildBranches.Add(branch);
			// SetParentEvent only takes a branch already in the event's ChildBranches, so the Add
			// must come first; the outcome setters below in turn need this parent link.
			branch.SetParentEvent(storylet);
			// Level 3 against difficulty 4 at scaler 10: target number 40.
			branch.AddQualityRequiredWithDifficulty(watchful, null, 4, null);
			success.QualitiesAffected.SpecifyQualityEffect(clue, 2);
			branch.SetSuccessEvent(success);
			failure.QualitiesAffected.SpecifyQualityEffect(clue, -1);
			branch.SetDefaultEvent(failure);
		}

		#region Play a branch
		[Fact]
		public void Follow_SuccessfulRoll_RewardsXPAndMovesToSuccessWithItsEffects()
		{
			// A roll succeeds when it is at most the target, so 40 against a target of 40 just
			// succeeds.
			Dice.Instance.SetDiceResult(40);

			var result = branch.Follow(character, 0, new int[0]);

			Assert.Same(success, character.CurrentEvent);
			Assert.Single(result.GetMessages().OfType<DifficultyRollSuccessMessage>());
			// 4 XP for a success at target 40 pays for level 3 to 4.
			Assert.Contains(result.GetMessages(), m => m is PyramidQualityChangeMessage && m.ToString().Contains("has increased to 4"));
			Assert.Equal(4, character.GetEffectiveQualityLevel(watchful));
			// Clue is a plain quality: 1 + 2 gives 3, and the standard change message reports that
			// new total.
			Assert.Contains(result.GetMessages(), m => m is StandardQualityChangeMessage && m.ToString().Contains("Clue (现在总计 3)"));
			Assert.Equal(3, character.GetEffectiveQualityLevel(clue));
		}

		[Fact]
		public void Follow_FailedRoll_RewardsLessXPAndMovesToDefaultWithItsEffects()
		{
			// 41 is one above the target of 40, so the roll fails and the default event is
			// entered.
			Dice.Instance.SetDiceResult(41);

			var result = branch.Follow(character, 0, new int[0]);

			Assert.Same(failure, character.CurrentEvent);
			Assert.Single(result.GetMessages().OfType<DifficultyRollFailureMessage>());
			Assert.Equal(3, character.GetEffectiveQualityLevel(watchful));
			// The failure still pays 2 XP, too little to lift level 3, so the level stays.
			Assert.Equal(2, character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP);
			// The last clue is lost, and the empty possession goes with it.
			Assert.DoesNotContain(character.QualitiesPossessedList, p => p.AssociatedQuality == clue);
		}

		[Fact]
		public void Follow_RareOutcomesAtFullChance_ReplaceTheirOrdinaryOutcomes()
		{
			var rareSuccess = new Event { Id = 13 };
			var rareDefault = new Event { Id = 14 };
			// With both chances at 100, a roll of 1 succeeds onto the rare success, and a roll of
			// 100 fails onto the rare default.
			branch.SetRareSuccessEvent(rareSuccess, 100);
			branch.SetRareDefaultEvent(rareDefault, 100);

			Dice.Instance.SetDiceResult(1);
			branch.Follow(character, 0, new int[0]);
			Assert.Same(rareSuccess, character.CurrentEvent);

			Dice.Instance.SetDiceResult(100);
			branch.Follow(character, 0, new int[0]);
			Assert.Same(rareDefault, character.CurrentEvent);
		}

		[Fact]
		public void Follow_FailedRollWithSecondChance_SpendsItStaysAndTheRetryEarnsNoXP()
		{
			var wornCharm = Thing(4, "Worn Charm");
			// Added directly at level 0 with 1 XP, so it stays in the list but is passed over, as
			// is the id 99 that no possession has.
			character.QualitiesPossessedList.Add(new CharacterQPossession { AssociatedQuality = wornCharm, XP = 1 });
			character.QualitiesPossessedList.AddQuality(charm, 1);
			// 100 is far above the target of 40, so the roll fails and a second chance is sought.
			Dice.Instance.SetDiceResult(100);

			// Only a second-chance quality held at level 1 or more is spent.
			var result = branch.Follow(character, 0, new[] { 99, wornCharm.Id, charm.Id });

			Assert.False(result.Success);
			Assert.Null(character.CurrentEvent);
			Assert.Single(result.GetMessages().OfType<SecondChanceUsedMessage>());
			// Charm goes from 1 to 0 with no XP, so its possession is removed.
			Assert.Equal(0, character.GetEffectiveQualityLevel(charm));
			Assert.True(character.RecentlyHadSecondChance);
			Assert.Equal(branch.Id, character.RecentlyHadSecondChanceOnBranchId);
			int xpAfterFirstRoll = character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP;

			// Charm's id is offered again but nothing is held, so nothing is spent; a roll of 1
			// succeeds.
			Dice.Instance.SetDiceResult(1);
			var retry = branch.Follow(character, 0, new[] { charm.Id });

			Assert.Same(success, character.CurrentEvent);
			Assert.DoesNotContain(retry.GetMessages(), m => m is PyramidQualityChangeMessage);
			Assert.Equal(xpAfterFirstRoll, character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP);
			// Entering the success event through MoveToEvent clears both second-chance marks.
			Assert.False(character.RecentlyHadSecondChance);
		}

		[Fact]
		public void Follow_SuccessfulRollWithSecondChance_UsesItUpAnywayAndMoves()
		{
			character.QualitiesPossessedList.AddQuality(charm, 2);
			Dice.Instance.SetDiceResult(1);

			// A second chance is spent on a success too: Charm drops from 2 to 1 with a spent
			// message, and the move still goes ahead.
			var result = branch.Follow(character, 0, new[] { charm.Id });

			Assert.Same(success, character.CurrentEvent);
			Assert.Contains(result.GetMessages(), m => m is SecondChanceSpentMessage && m.ToString().Contains("used up a Lucky Charm anyway"));
			Assert.Equal(1, character.GetEffectiveQualityLevel(charm));
		}

		[Fact]
		public void Follow_WithoutSuccessEvent_GoesToDefaultUnrolled()
		{
			// With no success event a roll of 1 is not tested: no success message, no XP, and the
			// default event is entered.
			branch.SetSuccessEvent(null);
			Dice.Instance.SetDiceResult(1);

			var result = branch.Follow(character, 0, new int[0]);

			Assert.Same(failure, character.CurrentEvent);
			Assert.Empty(result.GetMessages().OfType<DifficultyRollSuccessMessage>());
			Assert.Equal(0, character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP);
		}
		#endregion

		#region Locks and links
		[Fact]
		public void Requirements_DecideOpenVisibleAndLocked()
		{
			// Clue 1 misses a minimum of 2, and as this lock is not visible when failed, the
			// branch is hidden rather than shown locked.
			branch.AddQualityRequired(clue, 2, null);
			Assert.False(branch.IsOpenForCharacter(character));
			Assert.False(branch.IsVisibleForCharacter(character));
			Assert.False(branch.IsLockedForCharacter(character));

			// Marking the Clue requirement visible when failed turns the same shortfall into a
			// shown but locked branch.
			branch.AddQualityRequiredWithDifficulty(new BranchQRequirement { AssociatedQuality = clue, MinLevel = 2, VisibleWhenRequirementFailed = true });
			Assert.True(branch.IsVisibleForCharacter(character));
			Assert.True(branch.IsLockedForCharacter(character));

			branch.RemoveQualityRequired(clue);
			// The Watchful difficulty still on the branch does not keep it shut.
			Assert.True(branch.IsOpenForCharacter(character));
			Assert.False(branch.IsLockedForCharacter(character));

			// Archiving shuts and hides the branch although every requirement is met.
			branch.Archived = true;
			Assert.False(branch.IsOpenForCharacter(character));
			Assert.False(branch.IsVisibleForCharacter(character));
		}

		[Fact]
		public void Test_GivesOneLinePerBoundMissed()
		{
			branch.AddQualityRequired(clue, 2, null);
			// Watchful 3 breaks a maximum of 1 and Clue 1 a minimum of 2, one line each; the
			// expected order puts Watchful first though Clue was added first.
			branch.AddQualityRequired(watchful, null, 1);

			var test = branch.QualitiesRequired.Test(character);

			Assert.False(test.IsSuccess);
			Assert.Equal(new[] { "你需要不超过1 Watchful, 你拥有 3;", "你需要至少 2 Clue, 你拥有 1;" }, test.Content);

			// Adding again for the same quality replaces its earlier bounds, so Clue at least 1
			// and Watchful exactly 3 now both pass.
			branch.AddQualityRequired(clue, 1, null);
			branch.AddQualityRequired(watchful, 3, 3);
			Assert.True(branch.QualitiesRequired.Test(character).IsSuccess);
		}

		[Fact]
		public void Links_RefuseOrphanAndSecondParents()
		{
			var stray = new Branch { Id = 21 };
			// stray is in no event's ChildBranches, so it cannot take a parent.
			Assert.Throws<ArgumentException>(() => stray.SetParentEvent(storylet));

			var other = new Event { Id = 15 };
			other.ChildBranches.Add(branch);
			// branch already has storylet as parent, so being listed under a second event does not
			// let it take another.
			Assert.Throws<ArgumentException>(() => branch.SetParentEvent(other));

			// Without a parent, stray refuses every outcome setter, rare ones included.
			Assert.Throws<ArgumentException>(() => stray.SetSuccessEvent(success));
			Assert.Throws<ArgumentException>(() => stray.SetDefaultEvent(failure));
			Assert.Throws<ArgumentException>(() => stray.SetRareSuccessEvent(success, 5));
			Assert.Throws<ArgumentException>(() => stray.SetRareDefaultEvent(failure, 5));
			// SetSuccessEvent in the constructor gave success a ParentBranch, and IsRootEvent is
			// true only without one.
			Assert.False(success.IsRootEvent);
		}

		[Fact]
		public void SetRareSuccessEvent_Null_ClearsTheOutcomeAndItsChance()
		{
			branch.SetRareSuccessEvent(new Event { Id = 13 }, 100);

			// A null event resets its chance to 0 although 100 is passed; ResultEvents then lists
			// the default event before the success event, with no rare entry.
			branch.SetRareSuccessEvent(null, 100);

			Assert.False(branch.HasRareSuccessEvent);
			Assert.Equal(0, branch.RareSuccessEventChance);
			Assert.Equal(new[] { failure, success }, branch.ResultEvents);
		}
		#endregion
	}
}
