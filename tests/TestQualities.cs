using PrideRel.Core;
using PrideRel.Core.Arbiters;
using PrideRel.Core.Enums;
using PrideRel.Core.Provider;
using Xunit;

// Dice and Clock are process-wide; tests that fix them must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrideRel.Tests
{
	/// <summary>
	/// Qualities as a game's content defines them, and the clearing of fixed dice and time.
	/// </summary>
	public abstract class TestQualities : System.IDisposable
	{
		protected static Quality Ability(int id, string name)
		{
			return new Quality
			{
				Id = id, Name = name, Category = Category.BasicAbility, Nature = Nature.Status,
				AllowedOn = QualityAllowedOn.Character, UsePyramidNumbers = true, PyramidNumberIncreaseLimit = 50,
				DifficultyScaler = 10, DifficultyTestType = DifficultyTestType.Narrow
			};
		}

		protected static Quality Thing(int id, string name)
		{
			return new Quality { Id = id, Name = name, Category = Category.Curiosity, Nature = Nature.Thing, AllowedOn = QualityAllowedOn.Character };
		}

		public void Dispose()
		{
			Dice.Instance.ClearDiceResult();
			Clock.Instance.ClearNow();
		}
	}
}
