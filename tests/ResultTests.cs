/*
 * Checks how results merge their message lists, how combat messages are joined, and how Result and
 * Result<T> convert to a success flag and to their content.
 */
using PrideRel.Core;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using Xunit;

namespace PrideRel.Tests
{
	public class ResultTests : TestQualities
	{
		#region Results
		[Fact]
		public void Append_KeepsOrderAndSkipsNulls_PrependReversesTheBlock()
		{
			var a = new InfoMessage("a");
			var b = new InfoMessage("b");
			var x = new InfoMessage("x");
			var y = new InfoMessage("y");
			// The null message is dropped, and the secondary message is kept apart from the
			// primary ones.
			var source = new CoreResultInfo().AddMessage(a).AddMessage(null).AddMessage(b).AddSecondaryMessage(y);

			// Append adds the source's messages after x in their own order.
			Assert.Equal(new[] { "x", "a", "b" }, new CoreResultInfo().AddMessage(x).Append(source).GetMessagesAsStrings());
			var prepended = new CoreResultInfo().AddMessage(x).PrependMessagesFrom(source);
			// Prepending inserts the source block reversed before x, and the secondary messages
			// come along.
			Assert.Equal("b a x", prepended.GetMessagesAsString());
			Assert.Equal("y", prepended.GetSecondaryMessagesAsString());
		}

		[Fact]
		public void GetCombatMessages_JoinsWithCommasAndAFinalAnd()
		{
			var clue = Thing(2, "Clue");
			var result = new CoreResultInfo()
				.AddMessage(new StandardQualityChangeMessage(clue, 1, 2))
				.AddMessage(new StandardQualityChangeMessage(clue, 3, 0))
				.AddMessage(new StandardQualityChangeMessage(clue, 3, -1));

			// Each message gives "quality ±change (现在 prior + change)". Entries are joined with
			// commas, the last one with " and ", and the whole ends with a period.
			Assert.Equal("Clue +2 (现在 3), Clue +0 (现在 3) and Clue -1 (现在 2).", result.GetCombatMessages());
			// With no messages the result is an empty string, without the period.
			Assert.Equal("", new CoreResultInfo().GetCombatMessages());
		}

		[Fact]
		public void Result_ConvertsToItsStatusAndContent()
		{
			Assert.True(new Result());
			Assert.False(Result.Failure("no"));
			Assert.True(Result.Success("yes"));

			// A successful Result<T> converts directly to its content.
			Character content = Result<Character>.Success(new Character { Name = "Ann" });
			Assert.Equal("Ann", content.Name);
			var failed = Result<Character>.Failure("gone");
			Assert.False(failed);
			Assert.Equal("gone", failed.Message);
			// A failed result converts to false and to null content.
			Assert.Null((Character)failed);
		}
		#endregion
	}
}
