using System;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    //QualityChanges are used for things don't have a special way of handling xp, i.e. don't have a Pyramid number.
    //They are normally, but don't have to be, instantly set rather than ever "increasing" or "decreasing" - you just
    //have the quality now, or you no longer have it. 
    [Serializable]
    public class StandardQualityChangeMessage : QualityChangeMessage
    {
        public StandardQualityChangeMessage(Quality q, int levelBefore, int change)
        {
            // Limits a loss so the level never goes below 0.
            if (levelBefore + change < 0) {
                change = levelBefore*-1;
            }

            int levelAfter = levelBefore + change;

            StoreQualityInfo(q);

            string desc = q.GetDescriptionForChange(levelAfter);

            if (!string.IsNullOrEmpty(desc))
            {
                _message = desc;
                _shareMessage = desc;
            }
            else
            {
                // No change: only the message and combat message are set; no share message.
                if (change == 0)
                {
                    _message = String.Format("{0} 保持不变, 保持 {1}", q.Name, levelBefore);
                    _combatMessage = String.Format("{0} +0 (现在 {1})", q.Name, levelBefore);
                    return;
                }
                else if (levelBefore > 0)
                {
                    string got_lost = change > 0 ? "得到 " + change : "失去 " + (-change);
                    _message = String.Format("你已经 {0} x {1} (现在总计 {2}).", got_lost, q.Name, q.QualityLevelDescription(levelAfter));

                    _shareMessage = String.Format("I've {0} x {1} (new total {2}).", got_lost, q.Name, q.QualityLevelDescription(levelAfter));
                }
                else
                {
                    // Had none before: the message states the new amount.
                    _message = "你现在拥有了 " + q.QualityLevelDescription(change) +" x " + q.Name + " ";
                    _shareMessage = "I now have " + q.QualityLevelDescription(change) + " x " + q.Name + " ";
                }

                // A change of 0 never gets here, so the sign is always + or -.
                string plus_minus = change > 0 ? "+" + change : "-" + (-change);
                
                if (q.AllowedOn == QualityAllowedOn.User)
                {
                    Message += "[这是一项多重质量! 这会在你的网络账户中显示并解锁其他世界的故事.]";    
                }

                CombatMessage = String.Format("{0} {1} (现在 {2})", q.Name, plus_minus, q.QualityLevelDescription(levelAfter));


		    	
                SetShareLink(q);    
                // Standard qualities send XP as 0 to the client.
                Script = "displayQualityAs(" + q.Id + "," + levelAfter + ",0);";
            }


        }
    }
}
