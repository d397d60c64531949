/*
 * Applies quality effects to a character holding Watchful 3 (made by Ability, which takes changes
 * as XP) and Clue 1 (made by Thing). It covers plain changes, exact settings, advanced
 * expressions, level ranges, caps, pyramid rises and target properties. Each test fills the shared
 * effects list with SpecifyQualityEffect and enacts it through EnactOne, which clears the list so
 * the next step starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Tests
{
	public class QualityEffectTests : TestQualities
	{
		private readonly Quality watchful = Ability(1, "Watchful");
		private readonly Quality clue = Thing(2, "Clue");
		private readonly Character character = new Character();
		private readonly List<EventQEffect> effects = new List<EventQEffect>();

		public QualityEffectTests()
		{
			character.QualitiesPossessedList.AddQuality(watchful, 3);
			character.QualitiesPossessedList.AddQuality(clue, 1);
		}

		private ICoreMessage EnactOne()
		{
			var result = effects.EnactQualityEffects(character, false);
			effects.Clear();
			// SingleOrDefault gives null when nothing changed and throws if an enactment yields
			// more than one message.
			return result.GetMessages().SingleOrDefault();
		}

		#region Quality effects on a character
		[Fact]
		public void ChangeBy_MovesTheLevelButNotBelowZero()
		{
			// Clue 1 + 2 = 3.
			effects.SpecifyQualityEffect(clue, 2);
			var gain = EnactOne();
			Assert.IsType<StandardQualityChangeMessage>(gain);
			Assert.Equal("你已经 得到 2 x Clue (现在总计 3).", gain.ToString());
			Assert.Equal("Clue +2 (现在 3)", gain.CombatMessage);

			effects.SpecifyQualityEffect(clue, -5);
			// Clue falls from 3 by -5 but stops at 0, so only 3 are reported lost, and the
			// possession is then removed.
			Assert.Equal("你已经 失去 3 x Clue (现在总计 0).", EnactOne().ToString());
			Assert.DoesNotContain(character.QualitiesPossessedList, p => p.AssociatedQuality == clue);
		}

		[Fact]
		public void SetToExactly_ReplacesLevelAndXP_AndZeroTakesTheQualityAway()
		{
			character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP = 2;
			// The fifth argument sets a level exactly, and setting Watchful also clears the XP of
			// 2 it held.
			effects.SpecifyQualityEffect(watchful, 0, null, null, 7);
			effects.SpecifyQualityEffect(clue, 0, null, null, 5);

			var messages = effects.EnactQualityEffects(character, false).GetMessages().ToList();

			Assert.All(messages, m => Assert.IsType<QualityExplicitlySetMessage>(m));
			// Messages follow the order of the effects, so index 1 belongs to Clue.
			Assert.Equal("你现在有了 5以下内容: 'Clue'", messages[1].ToString());
			Assert.Equal(7, character.GetEffectiveQualityLevel(watchful));
			Assert.Equal(0, character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP);

			effects.Clear();
			effects.SpecifyQualityEffect(clue, 0, null, null, 0);
			Assert.Equal("你不再拥有以下内容: 'Clue'", EnactOne().ToString());
			Assert.DoesNotContain(character.QualitiesPossessedList, p => p.AssociatedQuality == clue);
		}

		[Fact]
		public void AdvancedExpressions_TakePriority_AndABadOneFallsBackToThePlainValue()
		{
			// The change-by expression wins over the plain 1: Watchful 3 * 2 = 6, so Clue goes 1 +
			// 6 = 7.
			effects.SpecifyQualityEffect(clue, 1, null, "[q:1]*2", null, null, null, false, null, null, null);
			EnactOne();
			Assert.Equal(7, character.GetEffectiveQualityLevel(clue));

			// Clue 7 meets the minimum of 2, and the set-to expression gives base Watchful 3 + 1 =
			// 4.
			effects.SpecifyQualityEffect(clue, 0, 2, null, "[qb:1]+1", null, null, false, null, null, null);
			EnactOne();
			Assert.Equal(4, character.GetEffectiveQualityLevel(clue));

			// "[q:1]+" fails to evaluate, so the plain change of 1 applies: 4 + 1 = 5.
			effects.SpecifyQualityEffect(clue, 1, null, "[q:1]+", null, null, null, false, null, null, null);
			EnactOne();
			Assert.Equal(5, character.GetEffectiveQualityLevel(clue));
		}

		[Fact]
		public void OnlyIfRange_SkipsEffectsOutsideIt()
		{
			// Clue 1 is below its minimum of 2 and Watchful 3 is above its maximum of 2, so
			// neither effect applies.
			effects.SpecifyQualityEffect(clue, 1, 2, null, null);
			effects.SpecifyQualityEffect(watchful, 1, null, 2, null);
			Assert.Empty(effects.EnactQualityEffects(character, false).GetMessages());

			effects.Clear();
			// A range of 1 to 1 admits Clue at exactly 1.
			effects.SpecifyQualityEffect(clue, 1, 1, 1, null);
			Assert.NotNull(EnactOne());
			Assert.Equal(2, character.GetEffectiveQualityLevel(clue));
		}

		[Fact]
		public void Cap_ClampsAChangeAndRefusesARiseAtIt()
		{
			clue.Cap = 3;
			effects.SpecifyQualityEffect(clue, 5);
			// With a cap of 3, +5 from 1 is clamped to +2.
			Assert.Equal("你已经 得到 2 x Clue (现在总计 3).", EnactOne().ToString());

			effects.SpecifyQualityEffect(clue, 1);
			// Already at the cap, a further rise gives a cap message and no change.
			Assert.IsType<QualityCapMessage>(EnactOne());
			Assert.Equal(3, character.GetEffectiveQualityLevel(clue));
		}

		[Fact]
		public void PyramidQuality_TakesTheChangeAsXP()
		{
			effects.SpecifyQualityEffect(watchful, 5);
			var rise = EnactOne();
			Assert.IsType<PyramidQualityChangeMessage>(rise);
			Assert.StartsWith("<strong>Watchful</strong> has increased to 4!", rise.ToString());
			Assert.Equal(4, character.GetEffectiveQualityLevel(watchful));
			// Five points lift level 3 to 4 and leave 1 XP, so the rise took 4 of them.
			Assert.Equal(1, character.QualitiesPossessedList.Single(p => p.AssociatedQuality == watchful).XP);

			effects.SpecifyQualityEffect(watchful, -2);
			Assert.StartsWith("<strong>Watchful</strong> has dropped to 3!", EnactOne().ToString());
		}

		[Fact]
		public void EnactQualityEffects_SkipsQualitiesNotAllowedOnCharacters_AndRefusesAMissingQuality()
		{
			var userQuality = new Quality { Id = 9, Name = "Metaquality", Nature = Nature.Status, AllowedOn = QualityAllowedOn.User };
			effects.SpecifyQualityEffect(userQuality, 1);
			// A quality allowed only on users is skipped without a message.
			Assert.Null(EnactOne());
			Assert.Equal(0, character.GetEffectiveQualityLevel(userQuality));

			// An effect with only an id and no quality object cannot be resolved, and enactment
			// throws with that id.
			effects.Add(new EventQEffect { AssociatedQualityId = 42, Level = 1 });
			var error = Assert.Throws<Exception>(() => effects.EnactQualityEffects(character, false));
			Assert.Equal("missing quality:42", error.Message);
		}

		[Fact]
		public void TargetProperties_AreConferredOnThePossession()
		{
			var goal = Thing(7, "Goal");
			// The last three arguments become the possession's target quality, target level and
			// completion message.
			effects.SpecifyQualityEffect(clue, 1, null, null, null, null, null, false, goal, 4, "Done!");

			EnactOne();

			var possession = character.QualitiesPossessedList.Single(p => p.AssociatedQuality == clue);
			Assert.Same(goal, possession.TargetQuality);
			Assert.Equal(4, possession.TargetLevel);
			Assert.Equal("Done!", possession.CompletionMessage);
		}

		[Fact]
		public void SpecifyQualityEffect_UpdatesAnEntryAndALevelOfZeroRemovesIt()
		{
			effects.SpecifyQualityEffect(clue, 1);
			// A second call for the same quality updates the existing entry instead of adding one.
			effects.SpecifyQualityEffect(clue, 3, 1, null, null);
			Assert.Equal(3, effects.Single().Level);
			Assert.Equal(1, effects.Single().OnlyIfAtLeast);

			effects.SpecifyQualityEffect(clue, 0);
			Assert.Empty(effects);
		}
		#endregion
	}
}
