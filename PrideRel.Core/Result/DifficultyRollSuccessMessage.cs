/*
 * Builds the success text for a quality roll. Luck gets a fixed message, and all other qualities
 * get a hint from the same gap rules as the failure message, with no split by category, plus a
 * challenge help tooltip. Headline is never set here.
 */
using System;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Help;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class DifficultyRollSuccessMessage : CoreMessage
    {
		public DifficultyRollSuccessMessage(Quality q, int level, int difficultyLevel, Character c)
		{
			StoreQualityInfo(q);
            if (q.Name == "Luck") _message = "你很幸运!";
			else
			{
                string helptext = "";
                if (!c.RecentlyHadSecondChance)
                {
                    // A gap of 0 or more, such as difficulty 4 at level 4, gives the risky hint;
                    // -3 or less, such as difficulty 2 at level 5, gives the simple hint; -1 and
                    // -2 give none.
                    if (difficultyLevel - level >= 0 & q.UsesDifficultyRewardScheme()) helptext = "(Risky challenges mean you learn more.)";
                    if (difficultyLevel - level <= -3 & q.UsesDifficultyRewardScheme()) helptext = "(Simple challenges mean you don't learn so much.)";
                }
                else
                {
                    helptext = "(But this was a second chance, so you'd already learnt from it.)";
                }
                // string.Format writes the tooltip through its ToString, and an empty helptext
                // still leaves its surrounding spaces.
                _message = string.Format("You succeeded in a {0} challenge! {1} {2}", q, helptext, new ChallengeHelpTooltip());
            }
		}
    }
}
