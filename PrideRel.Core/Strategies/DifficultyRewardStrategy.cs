/*
 * Turns a challenge's difficulty into experience for the tested quality: the higher the target
 * number, the less experience, and success pays more than failure except above 90.
 */
using PrideRel.Core.Arbiters;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.Result;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core.Strategies
{
    public class DifficultyRewardStrategy
    {
        public int GetXPForDifficulty(int targetNumber, bool success)
        {
            int xp;

            // Targets outside every listed band, including negatives and those above 90, fall to
            // the last branch and give 1; for example, a target of 35 gives 4 on success and 2 on
            // failure.
            if (targetNumber.Between(0, 10))
            {
                xp = success ? 6 : 4;
            }
            else if (targetNumber.Between(11, 30))
            {
                xp = success ? 5 : 3;
            }
            else if (targetNumber.Between(31, 40))
            {
                xp = success ? 4 : 2;
            }
            else if (targetNumber.Between(41, 60))
            {
                xp = success ? 3 : 1;
            }
            else if (targetNumber.Between(61, 80))
            {
                xp = success ? 2 : 1;
            }
            else if (targetNumber.Between(81, 90))
            {
                xp = success ? 2 : 1;
            }
            else
            {
                xp = success ? 1 : 1;
            }

            return xp;
        }

        public void ApplyAppropriateReward(Character c, CharacterQPossession cqp, int difficultyLevel, bool success, CoreResultInfo resultInfo)
        {
            // No reward is given when the quality doesn't use this scheme or the character
            // recently had a second chance.
            if (cqp.AssociatedQuality.UsesDifficultyRewardScheme() && !c.RecentlyHadSecondChance)
            {
                int targetNumber = new ChallengeArbiter().GetTargetNumberForDifficultyAndQuality(cqp.AssociatedQuality, c,
                    difficultyLevel);
                int xp = GetXPForDifficulty(targetNumber, success);
                // The message returned by ModifyQualityPossessed is recorded on the shared result.
                if(xp>0) resultInfo.AddMessage(c.ModifyQualityPossessed(cqp.AssociatedQuality, xp));
            }
        }
    }
}
