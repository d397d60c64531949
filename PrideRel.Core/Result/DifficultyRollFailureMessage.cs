/*
 * Builds the failure text for a quality roll. Luck gets a fixed message, and qualities that are
 * not BasicAbility get a headline only. BasicAbility qualities also get a hint chosen from the
 * character's second-chance flag and the gap between difficulty and level.
 */
using System;
using System.Linq;
using PrideRel.Core;
using PrideRel.Core.Help;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class DifficultyRollFailureMessage : CoreMessage
    {
		public DifficultyRollFailureMessage(Quality q, int level, int difficultyLevel, Character c)
		{
            StoreQualityInfo(q);

            // In this branch only _message is set and Headline is left alone; q must be non-null,
            // because q.Name is read.
            if (q.Name == "Luck") _message = "不走运.也许下次会好些...";
			else
			{

                // The message is the headline itself, so c is never read on this path.
                if (!(q.Category == PrideRel.Core.Enums.Category.BasicAbility)) { Headline = q + " " + level + " 挑战失败!再次尝试没准会有好的结果..."; _message = this.Headline; }
                else
                {
                    string helptext = "";
                    if (!c.RecentlyHadSecondChance)
                    {
                        // Both hints use the non-short-circuit '&', so UsesDifficultyRewardScheme
                        // runs even when the gap test fails. For example, difficulty 5 at level 3
                        // gives a gap of 2 (at least 0) and the learn-more hint; difficulty 1 at
                        // level 5 gives -4 (-3 or less) and the old-territory hint; gaps of -1 or
                        // -2 leave no hint.
                        if (difficultyLevel - level >= 0 & q.UsesDifficultyRewardScheme()) helptext = "(When you try a challenge that's difficult for you, you learn more even when you fail) ";
                        if (difficultyLevel - level <= -3 & q.UsesDifficultyRewardScheme()) helptext = "(This challenge was old territory for you - you won't learn so much.) ";
                    }
                    else
                    {
                        // A recent second chance replaces any hint based on the gap.
                        helptext = "(This was a second chance, so you'd already learnt from it.)";
                    }

                    Headline = q + " " + level + " failed in a challenge! ";
                    _message = Headline + helptext;

                }
			}
        }
    }
}
