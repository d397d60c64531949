/*
 * Settles quality challenges by turning a difficulty and an effective quality level into a
 * percentage target, then rolling the shared Dice against it. GetVictor chains head-to-head rolls,
 * ChallengeIsSuccessful makes one roll, and the target-number overloads compute the threshold. A
 * null difficulty gives a target of 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.Arbiters
{
	public class ChallengeArbiter
	{

		public T GetVictor<T>(IEnumerable<T> participants, Quality quality) where T : Entity, IPossessesQualities
		{
			if (!participants.Any())
				throw new ArgumentException("no participants");
			// The first participant starts in the lead, and each later one becomes victor when the
			// current victor fails a roll against that participant's effective level, so order
			// affects the outcome.
			var victor = participants.First();

			// Reference inequality skips every repeat of the first participant, not only the first
			// element.
			var otherParticipants = participants.Where(x => x != victor);

			foreach (var participant in otherParticipants)
			{
				if (!ChallengeIsSuccessful(quality, victor, participant.GetEffectiveQualityLevel(quality)))
				{
					victor = participant;
				}
			}
			return victor;
		}

		public bool ChallengeIsSuccessful(Quality quality, IPossessesQualities possessesQualities, int? difficulty)
		{
			int targetNumber = GetTargetNumberForDifficultyAndQuality(quality, possessesQualities, difficulty);
			int result = Dice.Instance.RollDice(100);
			// The roll is 1 to 100, so 100 always passes and 0 always fails, unless the Dice
			// result is overridden.
			return result <= targetNumber;
		}

		public int GetTargetNumberForDifficultyAndQualityOld(int? difficulty, int qualityLevel)
		{
			if (!difficulty.HasValue)
				return 100;

			// Each level above difficulty adds 10 with a floor of 10 and no upper cap, e.g. level
			// 4, difficulty 6 gives 3, then 30.
			var diffScaler = (qualityLevel - difficulty.Value + 5);
			var percentage = Math.Max(1, diffScaler);
			return percentage*10;
		}

		public int GetTargetNumberForDifficultyAndQuality(Quality quality, IPossessesQualities possessesQualities, int? difficulty)
		{
			var qualityLevel = possessesQualities.GetEffectiveQualityLevel(quality);
			return GetTargetNumberForDifficultyAndQuality(difficulty, qualityLevel, quality.DifficultyScaler, quality.DifficultyTestType);
		}

		public int GetTargetNumberForDifficultyAndQuality(int? difficulty, int qualityLevel, int difficultyScaler, DifficultyTestType difficultyTestType)
		{
			var result = 100;
			if (!difficulty.HasValue)
				return result;

			// Negative levels count as zero in both formulas.
			qualityLevel = Math.Max(qualityLevel, 0);

			switch (difficultyTestType)
			{
				case DifficultyTestType.Narrow:
					// Level 7, difficulty 5, scaler 10 gives 70; level 0, difficulty 10 gives -50,
					// raised to 10.
					result = 50 + ((qualityLevel - difficulty.Value) * difficultyScaler);
					var minimum = 10;
					result = Math.Max(minimum, result);
					break;
				case DifficultyTestType.Broad:
					// Difficulties below 1 count as 1 to avoid dividing by zero; level 3,
					// difficulty 6, scaler 100 gives 50.
					var realDifficulty = difficulty.Value < 1 ? 1 : difficulty.Value;
					var share = (float)qualityLevel/realDifficulty;
					result = (int) (share*difficultyScaler);
					break;
			}

			// Clamps to 0..100; an unlisted test type keeps 100.
			return Math.Max(0, Math.Min(result, 100));
		}

		public int GetTargetNumberForDifficultyAndQualityExpandedRange(int? difficulty, int qualityLevel)
		{
			if (!difficulty.HasValue)
				return 10; // 100%

			// Gives tenths from 1 to 10, e.g. level 5, difficulty 2: 13/2 = 6.5, rounded up to 7.
			var percentage = (double)(qualityLevel - difficulty.Value + 10)/2;
			percentage = Math.Ceiling(percentage);
			percentage = Math.Max(1, percentage);
			percentage = Math.Min(percentage, 10);
			return (int)percentage;
		}
	}
}
