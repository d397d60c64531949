using System;

namespace PrideRel.Core.Arbiters
{
	public sealed class Dice
	{
		private int _overriddenDiceResult;
		private Random random = new Random();
		// public so we can easily create a single Dice instance in our IOC. Don't use directly in app code.
		public Dice()
		{
			_overriddenDiceResult = 0;
		}

		// for use in unit testing only
		public void SetDiceResult(int result)
		{
			_overriddenDiceResult = result;
		}

		public void ClearDiceResult()
		{
			_overriddenDiceResult = 0;
		}

		public int RollDice(int range)
		{
			// Zero means no override, so 0 cannot be forced, and an override ignores range.
			if (_overriddenDiceResult != 0)
				return _overriddenDiceResult;

			// The upper bound is exclusive, so this yields 1 to range.
			return random.Next(1, range + 1);
		}

		public static Dice Instance { get {return Nested.instance;}}
		/// <summary>
		/// The nested class's static field creates the instance on first access of Instance.
		/// </summary>
		class Nested
		{
			internal  static readonly Dice instance = new Dice();
			
		}
	}
}
