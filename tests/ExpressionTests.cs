/*
 * Checks quality expressions against a character holding Watchful 3 and Clue 2. It reads effective
 * and base levels and fixed dice rolls. Empty or malformed input evaluates to null, plain
 * arithmetic rounds halves to even, and quality names and ids are swapped through a repository the
 * caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Arbiters;
using PrideRel.Core.DataInterfaces;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Tests
{
	public class ExpressionTests : TestQualities
	{
		/// <summary>
		/// The caller's quality store, as a game hands it in.
		/// </summary>
		private class QualityList : IQualityRepository
		{
			private readonly List<Quality> qualities;
			public QualityList(params Quality[] qualities) { this.qualities = qualities.ToList(); }
			public Quality Get(int id) { return qualities.FirstOrDefault(q => q.Id == id); }
			public Quality GetByName(string name) { return qualities.FirstOrDefault(q => string.Equals(q.Name, name, StringComparison.OrdinalIgnoreCase)); }
			public IList<Quality> GetAllQualityContentEagerly() { return qualities; }
			/// <summary>
			/// Returns every quality whatever world is passed.
			/// </summary>
			public IEnumerable<Quality> GetSlotQualities(World world) { return qualities; }
		}

		private readonly Quality watchful = Ability(1, "Watchful");
		private readonly Quality clue = Thing(2, "Clue");
		/// <summary>
		/// xUnit builds a new instance for each test, so each test starts with this character at
		/// these levels.
		/// </summary>
		private readonly Character character = new Character();

		public ExpressionTests()
		{
			character.QualitiesPossessedList.AddQuality(watchful, 3);
			character.QualitiesPossessedList.AddQuality(clue, 2);
		}

		#region Advanced quality expressions
		[Fact]
		public void Expression_ReadsEffectiveAndBaseLevelsAndDice()
		{
			// The dice are fixed at 4 so the result is predictable.
			Dice.Instance.SetDiceResult(4);

			// 3 + 2 * 4 - 0 = 11: multiplication binds first, and an id the character does not
			// hold reads as 0.
			Assert.Equal(11, character.TryGetExpressionResultForQualityPossessor("[q:1] + [qb:2] * [d:6] - [q:99]"));
			// A non-numeric id or die size reads as 0, so 3 + 0 + 0 = 3.
			Assert.Equal(3, character.TryGetExpressionResultForQualityPossessor("[q:1] + [q:x] + [d:x]"));
		}

		[Fact]
		public void Expression_EmptyOrBad_GivesNull()
		{
			Assert.Null(character.TryGetExpressionResultForQualityPossessor(""));
			Assert.Null(character.TryGetExpressionResultForQualityPossessor("[q:1] +"));
			// Division by zero is caught here and gives null, while Evaluate below throws.
			Assert.Null(character.TryGetExpressionResultForQualityPossessor("[q:1] / 0"));
			Assert.Null("[q:1] +".TestExpression(character));
			// TestExpression returns the expression itself when it evaluates, and null when it
			// does not.
			Assert.Equal("[q:1] * 2", "[q:1] * 2".TestExpression(character));
		}

		[Fact]
		public void Evaluate_RoundsHalvesToEven_AndRefusesDivisionByZero()
		{
			// 7 / 2 = 3.5 rounds to 4 and 5 / 2 = 2.5 rounds to 2, the nearest even number each
			// time.
			Assert.Equal(4, QAssocExpressionParser.Evaluate("7 / 2"));
			Assert.Equal(2, QAssocExpressionParser.Evaluate("5 / 2"));
			Assert.Throws<DivideByZeroException>(() => QAssocExpressionParser.Evaluate("1 / 0"));
		}

		[Fact]
		public void NamesAndIds_AreSwappedThroughTheCallersRepository()
		{
			var repository = new QualityList(watchful, clue);

			// Names are matched ignoring case and surrounding spaces, and converting back uses the
			// repository's own spelling.
			Assert.Equal("[q:1] + [qb:2]", "[q:watchful] + [qb: Clue ]".ReplaceQAssocExpressionNamesForIds(repository, null));
			Assert.Equal("[q:Watchful] + [qb:Clue]", "[q:1] + [qb:2]".ReplaceQAssocExpressionIdsForNames(repository));

			// An unknown name, a non-numeric id and an unknown id each throw a plain Exception,
			// since Assert.Throws demands that exact type.
			Assert.Throws<Exception>(() => "[q:Nobody]".ReplaceQAssocExpressionNamesForIds(repository, null));
			Assert.Throws<Exception>(() => "[q:x]".ReplaceQAssocExpressionIdsForNames(repository));
			Assert.Throws<Exception>(() => "[q:99]".ReplaceQAssocExpressionIdsForNames(repository));
		}
		#endregion
	}
}
