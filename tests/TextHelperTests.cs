/*
 * Pins the text, money, number, date and enum display helpers by feeding each one fixed inputs and
 * asserting the exact output. The tests share no state. The class does not derive from
 * TestQualities, so it neither fixes nor clears dice or time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.ExtensionMethods;
using PrideRel.Core.ExtensionMethods.DateTimeExtensions;
using PrideRel.Core.ExtensionMethods.EnumExtensionMethods;
using PrideRel.Core.Help;
using PrideRel.Core.ResultModel;
using PrideRel.Core.Utility;
using Xunit;

namespace PrideRel.Tests
{
	public class TextHelperTests
	{
		#region Text and display helpers
		[Fact]
		public void StringExtensions_OfTheExtensionMethods()
		{
			// Only the CRLF pair becomes a break tag; the bare LF before c passes through
			// unchanged.
			Assert.Equal("a<br />b\nc", "a\r\nb\nc".LineBreaksAsHtml());
			Assert.Equal("<ul><li>a</li><li>b</li></ul>", new[] { "a", "b" }.AsHtmlList());
			Assert.True("ann@example.com".IsValidEmail());
			Assert.False("ann@example".IsValidEmail());
			// A whitespace-only string counts as empty, so the fallback is returned.
			Assert.Equal("none", "  ".Coalesce("none"));
			Assert.Equal("x", "x".Coalesce("none"));
			Assert.Equal("Hello Ann", "Hello {name}".ReplaceTokens(new Dictionary<string, string> { { "name", "Ann" } }));
			// A null token map leaves the placeholder as it stands rather than throwing.
			Assert.Equal("{name}", "{name}".ReplaceTokens(null));
			Assert.Equal("clue", "clue".PluralizeIfCountNotOne(1));
			// A count of zero also pluralizes; only a count of exactly one keeps the singular.
			Assert.Equal("clues", "clue".PluralizeIfCountNotOne(0));
		}

		[Fact]
		public void StringExtensions_OfTheUtilities()
		{
			Assert.Equal("bold text", "<b>bold</b> <br/>text".WithoutHtml());
			// Null input yields an empty string, not null.
			Assert.Equal("", ((string)null).WithoutHtml());
			Assert.Equal("short", "short".SafeTeaserSubstring(0, 10));
			// The result, ellipsis included, is 9 characters, matching the length limit; the
			// 5-character string above is already within its limit of 10 and comes back unchanged.
			Assert.Equal("a long...", "a long teaser".SafeTeaserSubstring(0, 9));
			Assert.Equal("an", "owl".CorrectIndefiniteArticleFor());
			// Lowercase owl gets an but capitalised Owl gets a, so the first-letter check is
			// case-sensitive.
			Assert.Equal("a", "Owl".CorrectIndefiniteArticleFor());
			// The apostrophe and the backslash each gain a leading backslash.
			Assert.Equal("it\\'s a \\\\", "it's a \\".JsEscape());
			// A space goes before every capital, the first one included, so the result starts with
			// a space.
			Assert.Equal(" Basic Ability", "BasicAbility".SplitFromPascalCase());
			// A single quote is escaped by doubling it.
			Assert.Equal("O''Hara", "O'Hara".SqlEscape());
		}

		[Fact]
		public void MoneyDescription_InPenceAndEchoes()
		{
			Assert.Equal("1 penny", MoneyDescription.LongFormatAsEchoes(1));
			Assert.Equal("99 pence", MoneyDescription.LongFormatAsEchoes(99));
			// One hundred pence make one Echo, and a single unit of either coin takes the singular
			// form.
			Assert.Equal("1 Echo", MoneyDescription.LongFormatAsEchoes(100));
			Assert.Equal("2 Echoes, 50 pence", MoneyDescription.LongFormatAsEchoes(250));
			// The short format shows Echoes to two decimal places, with no unit name.
			Assert.Equal("2.50", MoneyDescription.ShortFormatAsEchoes(250));
		}

		[Fact]
		public void NumbersAndDates()
		{
			// The 500 ms part checks that the round trip keeps sub-second precision.
			var moment = new DateTime(2026, 12, 13, 10, 0, 0, 500);
			// The timestamp is counted in seconds and keeps fractions: 1.5 s after the epoch gives
			// 1.5.
			Assert.Equal(1.5, new DateTime(1970, 1, 1, 0, 0, 1, 500).AsUnixTimeStamp());
			Assert.Equal(moment, moment.AsUnixTimeStamp().ParseUnixTimeStamp());

			var seen = new List<int>();
			3.Times(seen.Add);
			(-1).Times(seen.Add);
			Assert.Equal(new[] { 0, 1, 2 }, seen);
			// Bounds are inclusive; reversed bounds (6, 4) give false even though 5 lies between
			// them.
			Assert.True(5.Between(5, 6));
			Assert.False(5.Between(6, 4));
		}

		[Fact]
		public void EnumDisplay()
		{
			var blackCrown = new World { SpecificSite = SpecificSite.BlackCrown };
			// Display names depend on the world's site: BlackCrown renames Story, while a default
			// World keeps the enum name.
			Assert.Equal("Performance", Category.Story.DisplayName(blackCrown));
			Assert.Equal("Story", Category.Story.DisplayName(new World()));
			Assert.Equal("Cargo", Category.Goods.DisplayNameSunless());
			Assert.Equal("Menace", Category.Menace.DisplayNameSunless());
			Assert.Equal("Quest", Category.Quest.AsString());
			Assert.True(Category.Quest.IsForStatus());
			Assert.False(Category.Quest.ShouldDisplayLevel());
			Assert.True(Category.Ship.IsForThing());
			Assert.True(Category.Affiliation.IsNamable());
			Assert.False(Category.Affiliation.IsForThing());

			Assert.Equal("Post-Apocalyptic", Genre.PostApocalyptic.DisplayText());

			// None counts as a messaging option but not an echoing one, and All the other way
			// round.
			Assert.True(ViaNetwork.None.IsMessagingOption());
			Assert.False(ViaNetwork.All.IsMessagingOption());
			Assert.True(ViaNetwork.All.IsEchoingOption());
			Assert.False(ViaNetwork.None.IsEchoingOption());
		}

		[Fact]
		public void DescriptiveTextAndLevelNames()
		{
			Assert.Equal("her", DescriptiveText.ObjectPronoun(Gender.Lady));
			Assert.Equal("he", DescriptiveText.OppositeGenderPronoun(Gender.Lady));
			Assert.Equal("Sir", DescriptiveText.GenderTitle(Gender.Gentleman));
			Assert.Equal("individual of mysterious and indistinct gender", DescriptiveText.GenderDescription(Gender.Indistinct));
			// Only the prefix is pinned for a null gender.
			Assert.StartsWith("some especially unspecified gender", DescriptiveText.GenderDescriptionSimple(null));

			// Level 0 is Unknown, the negative level -3 is Noticed, 24 is Adored and 30 is
			// Worshipped.
			Assert.Equal("Unknown", new CharacterWithLevel { Level = 0 }.LevelDesc);
			Assert.Equal("Noticed", new CharacterWithLevel { Level = -3 }.LevelDesc);
			Assert.Equal("Adored", new CharacterWithLevel { Level = 24 }.LevelDesc);
			Assert.Equal("Worshipped", new CharacterWithLevel { Level = 30 }.LevelDesc);
		}

		[Fact]
		public void HelpTooltipAndLambdaComparer()
		{
			// The tooltip text begins with a newline.
			Assert.Equal("\n(The higher the Quality, the higher the chance of success.)", new ChallengeHelpTooltip().ToString());

			var comparer = new LambdaComparer<string>((a, b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase));
			// Distinct keeps the first member of each case-insensitive group, in input order.
			Assert.Equal(new[] { "Clue", "Key" }, new[] { "Clue", "clue", "Key", "KEY" }.Distinct(comparer));
			// The comparer rejects a null lambda when it is constructed.
			Assert.Throws<ArgumentNullException>(() => new LambdaComparer<string>(null));
		}
		#endregion
	}
}
