/*
 * Checks the pyramid experience arithmetic. Reaching level n from zero costs 1+2+…+n, and once a
 * level's cost reaches the grind cap each further level costs just the cap. SetNewLevelForXPChange
 * turns a gain or a loss into whole levels plus leftover XP. Each test builds a fresh possession
 * of the Watchful ability through Holding.
 */
using PrideRel.Core;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Strategies;
using Xunit;

namespace PrideRel.Tests
{
	public class XPChangeStrategyTests : TestQualities
	{
		private readonly XPChangeStrategy strategy = new XPChangeStrategy();
		private readonly Quality watchful = Ability(1, "Watchful");

		private CharacterQPossession Holding(int level, int xp)
		{
			return new CharacterQPossession { AssociatedQuality = watchful, Level = level, XP = xp };
		}

		#region Pyramid XP
		[Fact]
		public void Costs_GrowLikeTriangularNumbersUpToTheGrindCap()
		{
			// With a cap of 5: 1+2+3 = 6, and for level 7, 1+2+3+4+5 then 5 each for levels 6 and
			// 7 gives 25.
			Assert.Equal(6, strategy.GetCostForIncreaseFromZero(3, 5));
			Assert.Equal(25, strategy.GetCostForIncreaseFromZero(7, 5));
			Assert.Equal(5, strategy.GetCostForIncreaseFromTo(5, 6, 5));
			// Level 3 costs 3, less the 1 spare XP already held.
			Assert.Equal(2, strategy.GetCostForIncreaseFromToWithSpareXp(2, 3, 1, 5));
			// Level 3 costs 6, plus 2 XP held, gives 8 points in total.
			Assert.Equal(8, strategy.GetTotalChangePoints(3, 2, 5));
		}

		[Fact]
		public void Gain_RaisesLevelsAndKeepsTheRestAsXP()
		{
			var possession = Holding(1, 1);

			strategy.SetNewLevelForXPChange(possession, 6);

			// Level 1 to 2 costs 2, less the 1 held; 2 to 3 costs 3; 2 left over.
			Assert.Equal(3, possession.Level);
			Assert.Equal(2, possession.XP);
		}

		[Fact]
		public void Gain_StopsAtTheCapAndDropsTheRest()
		{
			// xUnit creates a new instance for each test, so this cap does not reach the other
			// tests.
			watchful.Cap = 2;
			var possession = Holding(0, 0);

			strategy.SetNewLevelForXPChange(possession, 20);

			Assert.Equal(2, possession.Level);
			// Points beyond the cost of level 2 are discarded, leaving no XP at the cap.
			Assert.Equal(0, possession.XP);
		}

		[Fact]
		public void Loss_TakesXPFirstThenWholeLevels()
		{
			var fromXP = Holding(2, 2);
			strategy.SetNewLevelForXPChange(fromXP, -1);
			// A loss smaller than the XP held lowers only the XP.
			Assert.Equal(2, fromXP.Level);
			Assert.Equal(1, fromXP.XP);

			var intoLevels = Holding(3, 1);
			strategy.SetNewLevelForXPChange(intoLevels, -5);
			// 7 points less 5: level 1 (1 point) with 1 XP.
			Assert.Equal(1, intoLevels.Level);
			Assert.Equal(1, intoLevels.XP);

			var toNothing = Holding(1, 0);
			strategy.SetNewLevelForXPChange(toNothing, -9);
			// A loss larger than everything held stops at level 0 with 0 XP.
			Assert.Equal(0, toNothing.Level);
			Assert.Equal(0, toNothing.XP);
		}
		#endregion
	}
}
