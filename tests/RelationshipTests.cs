/*
 * Tests bilateral effects between characters. Friendship is a relationship-capable status quality
 * capped at 5, and Act builds a one-effect list and enacts it from a subject onto an object. The
 * subject's possession keeps one relationship per other character, and the possession's level is
 * the highest of them. Mirrored effects move a quality from the object (the secondary) to the
 * subject, and the object's losses are reported as secondary messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using Xunit;

namespace PrideRel.Tests
{
	public class RelationshipTests : TestQualities
	{
		private readonly Quality friendship = new Quality
		{
			Id = 5, Name = "Friendship", Category = Category.Acquaintance, Nature = Nature.Status,
			AllowedOn = QualityAllowedOn.Character, RelationshipCapable = true, Cap = 5
		};
		private readonly Quality secrets = Thing(6, "Secrets");
		private readonly Character ann = new Character { Id = 1, Name = "Ann" };
		private readonly Character bob = new Character { Id = 2, Name = "Bob" };
		private readonly Character cy = new Character { Id = 3, Name = "Cy" };

		private CoreResultInfo Act(Character subject, Character theObject, int level, int? setToExactly = null)
		{
			var effects = new List<ActQEffect>();
			effects.SpecifyQualityEffect(friendship, level, null, null, setToExactly);
			return effects.EnactBilateralQEffects(subject, theObject);
		}

		/// <summary>
		/// Single throws if the character does not hold Friendship, so this also checks that the
		/// possession exists.
		/// </summary>
		private CharacterQPossession FriendshipOf(Character c)
		{
			return c.QualitiesPossessedList.Single(p => p.AssociatedQuality == friendship);
		}

		#region Relationships and bilateral effects
		[Fact]
		public void Relationship_IsMadeRaisedLoweredAndRemoved()
		{
			var made = Act(ann, bob, 2);
			Assert.True(made.Success);
			Assert.Equal("Friendship Bob (2)", made.GetMessagesAsString());
			Assert.Same(bob, FriendshipOf(ann).Relationships.Single().Object);
			// Only the subject gains the relationship; Bob is left without any quality.
			Assert.Empty(bob.QualitiesPossessedList);

			Act(ann, bob, 1);
			Assert.Equal(3, FriendshipOf(ann).Level);

			Act(ann, bob, -2);
			Assert.Equal(1, FriendshipOf(ann).Relationships.Single().Level);

			// Setting exactly 0 removes the relationship but keeps the possession at level 0.
			Assert.Equal("Friendship Bob (0)", Act(ann, bob, 0, 0).GetMessagesAsString());
			Assert.Empty(FriendshipOf(ann).Relationships);
			Assert.Equal(0, FriendshipOf(ann).Level);

			// Lowering a relationship that no longer exists changes nothing.
			Act(ann, bob, -1);
			Assert.Empty(FriendshipOf(ann).Relationships);
			Assert.Equal(0, FriendshipOf(ann).Level);
		}

		[Fact]
		public void Relationship_LevelIsTheHighest_AndTheCapIsCheckedAgainstIt()
		{
			Act(ann, cy, 1);
			Act(ann, bob, 5);
			// Cy at 1 and Bob at 5 make the possession level 5.
			Assert.Equal(5, FriendshipOf(ann).Level);

			// Raising Cy from 1 hits the cap, because the cap is checked against the possession's
			// level of 5, not Cy's 1.
			var refused = Act(ann, cy, 1);

			Assert.IsType<QualityCapMessage>(refused.GetMessages().Single());
			Assert.Equal(1, FriendshipOf(ann).Relationships.Single(r => r.Object == cy).Level);
		}

		[Fact]
		public void Relationship_WithOneself_IsRefused()
		{
			var error = Assert.Throws<Exception>(() => Act(ann, ann, 1));
			Assert.Equal("relationships with oneself are not permitted", error.Message);
		}

		[Fact]
		public void Mirroring_TakesFromTheSecondaryWhatThePrimaryGains()
		{
			bob.QualitiesPossessedList.AddQuality(secrets, 2);
			var effects = new List<ActQEffectOnVictor> { new ActQEffectOnVictor { AssociatedQuality = secrets, Level = 5, Mirroring = true } };

			// Ann gains only the 2 Bob holds, not the 5 asked for, and Bob drops to 0.
			var result = effects.EnactBilateralQEffects(ann, bob);

			Assert.True(result.Success);
			Assert.Equal(2, ann.GetEffectiveQualityLevel(secrets));
			Assert.Equal(0, bob.GetEffectiveQualityLevel(secrets));
			Assert.Equal("你已经 失去 2 x Secrets (现在总计 0).", result.GetSecondaryMessagesAsString());

			// With nothing left to take, the mirrored effect fails and Ann keeps 2.
			var nothingLeft = effects.EnactBilateralQEffects(ann, bob);
			Assert.False(nothingLeft.Success);
			Assert.Equal(2, ann.GetEffectiveQualityLevel(secrets));
		}

		[Fact]
		public void Mirroring_OnAPyramidQuality_TakesOnlyThePointsThePrimaryGains()
		{
			var pyramidSecrets = Ability(7, "Secrets");
			bob.QualitiesPossessedList.AddQuality(pyramidSecrets, 3);
			var effects = new List<ActQEffectOnVictor> { new ActQEffectOnVictor { AssociatedQuality = pyramidSecrets, Level = 5, Mirroring = true } };

			// Bob's pyramid level falls from 3 to 2 with no XP left, while Ann rises from nothing
			// to 2.
			effects.EnactBilateralQEffects(ann, bob);

			Assert.Equal(2, ann.GetEffectiveQualityLevel(pyramidSecrets));
			Assert.Equal(2, bob.GetEffectiveQualityLevel(pyramidSecrets));
			Assert.Equal(0, bob.QualitiesPossessedList.Single().XP);
		}

		[Fact]
		public void Relationship_NotHeld_LoweredOrZeroed_ChangesNothing()
		{
			// Lowering or zeroing a relationship not held gives no messages, with or without an
			// object, and no possession is created on either side.
			foreach (var result in new[] { Act(ann, bob, -1), Act(ann, null, -1), Act(ann, bob, 0, 0), Act(ann, null, 0, 0) })
				Assert.Empty(result.GetMessages());

			Assert.Empty(ann.QualitiesPossessedList);
			Assert.Empty(bob.QualitiesPossessedList);
		}

		[Fact]
		public void UnmirroredEffect_IsEnactedOnThePrimaryOnly()
		{
			bob.QualitiesPossessedList.AddQuality(secrets, 2);
			var effects = new List<ActQEffectOnVictor> { new ActQEffectOnVictor { AssociatedQuality = secrets, Level = 3 } };

			var result = effects.EnactBilateralQEffects(ann, bob);

			Assert.True(result.Success);
			Assert.Equal(3, ann.GetEffectiveQualityLevel(secrets));
			// Without mirroring, Bob keeps his 2 and no secondary messages are produced.
			Assert.Equal(2, bob.GetEffectiveQualityLevel(secrets));
			Assert.Empty(result.GetSecondaryMessages());
		}
		#endregion
	}
}
