/*
 * Exercises level texts stored as "start|text" entries joined by "~". Lookups pick an entry by
 * level, entries are added and removed by rewriting the text, and a quality's description and
 * image lookups fall back when no entry applies.
 */
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.ExtensionMethods;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Tests
{
	public class QualityDescriptionTests : TestQualities
	{
		#region Quality level texts
		[Fact]
		public void GetQualityDescription_PicksTheHighestStartNotAboveTheLevel()
		{
			const string text = "0|Weak~5|Strong";

			// For level 7 both starts 0 and 5 qualify and the higher one wins, giving "Strong".
			// For 3 only start 0 qualifies.
			Assert.Equal("Strong", QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(text, 7).Description);
			Assert.Equal("Weak", QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(text, 3).Description);
			// No entry starts at or below -1, and null text has no entries, so both give null.
			Assert.Null(QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(text, -1));
			Assert.Null(QualityDescriptionHelper.GetQualityDescription<QualityLevelDescription>(null, 3));
		}

		[Fact]
		public void GetLevelDescriptions_SkipsEntriesWithoutBarOrNumber()
		{
			// "x|Bad" has no numeric start and "NoBar" has no bar, so both are dropped.
			// "2|Ok|Lost" keeps only the text before its second bar.
			var entries = QualityDescriptionHelper.GetLevelDescriptions<QualityChangeDescription>("x|Bad~NoBar~2|Ok|Lost").ToList();

			Assert.Equal(2, entries.Single().DescriptionStartsAt);
			Assert.Equal("Ok", entries.Single().Description);
		}

		[Fact]
		public void AddAndRemove_RewriteTheText()
		{
			var added = QualityDescriptionHelper.AddLevelDescription("0|Weak", new QualityLevelImage { DescriptionStartsAt = 5, Description = "strong.png" });
			Assert.Equal("0|Weak~5|strong.png", added);

			// Every matching entry is removed, so both duplicate "5|Strong" entries go.
			var removed = QualityDescriptionHelper.RemoveLevelDescriptionFromLevelDescriptions("0|Weak~5|Strong~5|Strong", new QualityLevelDescription { DescriptionStartsAt = 5, Description = "Strong" });
			Assert.Equal("0|Weak", removed);
		}

		[Fact]
		public void QualityTexts_FallBackToTheLevelOrImage()
		{
			var quality = Ability(1, "Watchful");
			quality.Image = "eye";
			quality.LevelDescriptionText = "0|Unobservant~5|Keen";
			quality.ChangeDescriptionText = "10|You see everything now.";
			quality.LevelImageText = "5|eye_keen";

			Assert.Equal("Keen", quality.QualityLevelDescription(6));
			// Level 6 uses the image entry starting at 5, while level 4 has no entry and falls
			// back to the quality's Image.
			Assert.Equal("eye_keen", quality.GetImageForLevel(6));
			Assert.Equal("eye", quality.GetImageForLevel(4));
			// The only change entry starts at 10, so level 6 has none. QualityChangeDescription
			// then falls back to the level as text, while level 12 picks the entry.
			Assert.Null(quality.GetDescriptionForChange(6));
			Assert.Equal("6", quality.QualityChangeDescription(6));
			Assert.Equal("You see everything now.", quality.QualityChangeDescription(12));

			// As the messages show them: a change description replaces the generated text.
			Assert.Equal("You see everything now.", new PyramidQualityChangeMessage(quality, 9, 10, 10, 0, 0).ToString());
			// Reaching level 5 has no change entry, so the generated text names the level
			// description "Keen".
			Assert.StartsWith("<strong>Watchful</strong> has increased to Keen!", new PyramidQualityChangeMessage(quality, 4, 5, 5, 0, 0).ToString());

			quality.LevelDescriptionText = null;
			// With no level texts the description is the level number itself.
			Assert.Equal("6", quality.QualityLevelDescription(6));
		}
		#endregion
	}
}
