/*
 * Runs a living story that needs Rumour, adds 2 Scandal and links to a follow-up story due after 6
 * hours. It runs once for an eligible character and once for an ineligible one. The result reports
 * success and a message, and it converts to the next scheduled CharacterLivingStory. Times come
 * from the shared clock, fixed at one instant.
 */
using System;
using PrideRel.Core;
using PrideRel.Core.Provider;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Tests
{
	public class LivingStoryTests : TestQualities
	{
		private readonly Quality rumour = Thing(1, "Rumour");
		private readonly Quality scandal = Thing(2, "Scandal");
		private readonly Character character = new Character();
		private readonly LivingStory story = new LivingStory { Name = "Whispers", AfterHours = 2 };
		private readonly LivingStory followUp = new LivingStory { Name = "The papers", AfterHours = 6 };
		private readonly DateTime now = new DateTime(2026, 12, 13, 10, 0, 0);

		public LivingStoryTests()
		{
			// The clock is a shared singleton, so each test fixes it again before any story runs.
			Clock.Instance.SetNow(now);
			story.QualitiesRequired.RequireQuality(rumour, 1);
			story.QualitiesAffected.SpecifyQualityEffect(scandal, 2);
			story.LinkedLivingStory = followUp;
		}

		#region Living stories
		[Fact]
		public void Execute_Eligible_EnactsEffectsAndSchedulesTheLinkedStory()
		{
			character.QualitiesPossessedList.AddQuality(rumour, 1);
			var run = new CharacterLivingStory { Character = character, LivingStory = story };

			var result = run.Execute();

			Assert.True(result.IsSuccess);
			Assert.Equal(2, character.GetEffectiveQualityLevel(scandal));
			Assert.Equal("你现在拥有了 2 x Scandal ", result.Message);
			// The result converts directly to the next CharacterLivingStory to run.
			CharacterLivingStory next = result;
			Assert.Same(followUp, next.LivingStory);
			Assert.Same(character, next.Character);
			// The delay comes from the linked story's AfterHours (6), not the first story's 2.
			Assert.Equal(now.AddHours(6), next.DateTimeToExecute);
			Assert.StartsWith("Eligible , new linked story : The papers", run.LogMessage);
		}

		[Fact]
		public void Execute_NotEligible_FailsAndChangesNothing()
		{
			var run = new CharacterLivingStory { Character = character, LivingStory = story };

			var result = run.Execute();

			Assert.False(result.IsSuccess);
			Assert.Equal("Not eligible", result.Message);
			Assert.Null(result.Content);
			Assert.Equal(0, character.GetEffectiveQualityLevel(scandal));
			// DateTimeExecuted is stamped even when the run fails.
			Assert.Equal(now, run.DateTimeExecuted);
		}
		#endregion
	}
}
