/*
 * Pins down ChallengeArbiter's numbers: arguments run difficulty, quality level, scaler, test
 * type, and a roll at or below the target wins. Each roll-based check first fixes Dice.Instance's
 * result.
 */
using System;
using PrideRel.Core;
using PrideRel.Core.Arbiters;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Tests
{
	public class ChallengeArbiterTests : TestQualities
	{
		private readonly ChallengeArbiter arbiter = new ChallengeArbiter();

		#region Challenge arbitration
		[Fact]
		public void Narrow_IsFiftyPlusScaledGap_NoLowerThanTen()
		{
			// 50 + (3 − 5) × 10 = 30; a gap of −9 floors at 10, +8 caps at 100, a negative level
			// counts as 0 (50 − 10 = 40), and a null difficulty gives 100.
			Assert.Equal(30, arbiter.GetTargetNumberForDifficultyAndQuality(5, 3, 10, DifficultyTestType.Narrow));
			Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQuality(9, 0, 10, DifficultyTestType.Narrow));
			Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQuality(1, 9, 10, DifficultyTestType.Narrow));
			Assert.Equal(40, arbiter.GetTargetNumberForDifficultyAndQuality(1, -5, 10, DifficultyTestType.Narrow));
			Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQuality(null, 0, 10, DifficultyTestType.Narrow));
		}

		[Fact]
		public void Broad_IsTheShareOfTheDifficultyScaled()
		{
			// Level over difficulty times scaler: 4 / 8 × 100 = 50.
			Assert.Equal(50, arbiter.GetTargetNumberForDifficultyAndQuality(8, 4, 100, DifficultyTestType.Broad));
			// A difficulty below 1 counts as 1.
			Assert.Equal(60, arbiter.GetTargetNumberForDifficultyAndQuality(0, 3, 20, DifficultyTestType.Broad));
		}

		[Fact]
		public void OldAndExpandedRanges_FollowTheirComments()
		{
			// Old matches narrow at scaler 10: 30, floored at 10, and 100 for null; the expanded
			// form gives 5 for (5, 4), 1 at its low end and 10 at its top and for null.
			Assert.Equal(30, arbiter.GetTargetNumberForDifficultyAndQualityOld(5, 3));
			Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityOld(20, 3));
			Assert.Equal(100, arbiter.GetTargetNumberForDifficultyAndQualityOld(null, 3));

			Assert.Equal(5, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(5, 4));
			Assert.Equal(1, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(20, 0));
			Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(0, 20));
			Assert.Equal(10, arbiter.GetTargetNumberForDifficultyAndQualityExpandedRange(null, 0));
		}

		[Fact]
		public void ChallengeIsSuccessful_WhenTheRollIsAtMostTheTarget()
		{
			var watchful = Ability(1, "Watchful");
			var character = new Character();
			character.QualitiesPossessedList.AddQuality(watchful, 3);

			Dice.Instance.SetDiceResult(30);
			// Level 3 against difficulty 5 gives a target of 30: a roll of 30 wins, 31 loses.
			Assert.True(arbiter.ChallengeIsSuccessful(watchful, character, 5));
			Dice.Instance.SetDiceResult(31);
			Assert.False(arbiter.ChallengeIsSuccessful(watchful, character, 5));
		}

		[Fact]
		public void GetVictor_PassesTheLeadToWhoeverBeatsTheHolder()
		{
			var watchful = Ability(1, "Watchful");
			var ann = new Character { Id = 1 };
			var bob = new Character { Id = 2 };
			var cy = new Character { Id = 3 };
			foreach (var c in new[] { ann, bob, cy })
				c.QualitiesPossessedList.AddQuality(watchful, c.Id);

			Dice.Instance.SetDiceResult(1);
			// Each character's level equals its id, 1 to 3; a roll of 1 keeps ann ahead, 99 passes
			// the lead to cy, and an empty list throws.
			Assert.Same(ann, arbiter.GetVictor(new[] { ann, bob, cy }, watchful));
			Dice.Instance.SetDiceResult(99);
			Assert.Same(cy, arbiter.GetVictor(new[] { ann, bob, cy }, watchful));
			Assert.Throws<ArgumentException>(() => arbiter.GetVictor(new Character[0], watchful));
		}
		#endregion
	}
}
