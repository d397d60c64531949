using System;
using PrideRel.Core.Enums;

using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Utility;

namespace PrideRel.Core.Result.QualityChangeMessages
{
    /// <summary>
    /// QualityChanges are used for things don't have a special way of handling xp, i.e. don't have a Pyramid number.
    /// They are normally, but don't have to be, instantly set rather than ever "increasing" or "decreasing" - you just
    /// have the quality now, or you no longer have it.
    /// 
    /// This message covers those cases, and advises the player about use of it
    /// </summary>
    [Serializable]
    public class QualityExplicitlySetMessage : CoreMessage, IQualityChangeMessage
    {
        /// <summary>
        /// Messages for qualities that are simply set to a level, not gained through XP.
        /// </summary>
        public QualityExplicitlySetMessage(Quality q, int newLevel)
        {
            Image = q.GetImageForLevel(newLevel);
            ImageTooltip = q.Description;

            string desc = q.GetDescriptionForChange(newLevel);

            if (!string.IsNullOrEmpty(desc)) 
            {
                Message = desc;    
            }
// Mostrar texto de aparición de nuevas cualidades
            else if (newLevel > 0)
            {
                // Things say how many you now have; accomplishments and other qualities get their
                // own wording.
                if(q.Nature==Nature.Thing){
                    Message = "你现在有了 "+ newLevel + "以下内容: '" + q.Name +"'";
                }else if (q.Category == Category.Accomplishment)
                {
                    Message = "你达成了新目标..." + q.Name + "!";
                }else
                    Message = "事件发生! 你的 '" + q.Name + "' 质量现在为 " + q.QualityLevelDescription(newLevel) + "!";
            }
// Mostrar texto al desaparecer cualidades
            else
            {
                  // Progress qualities get reset wording, no matter their nature.
                  if (q.Category == Category.Progress)
                {
                    Message = "'" + q.Name + "' 已经重置: 是一个结局,还是新的开始?";
                }else{
                    if(q.Nature==Nature.Thing){
                        Message = "你不再拥有以下内容: '" + q.Name +"'";
                    }else{
                        Message = "你的 '" + q.Name + "' 质量已经消失!";
                    }
                }
            }

            // Flags qualities that appear on the user profile.
            if (q.AllowedOn == QualityAllowedOn.User)
            {
                Message += "[这是一项多重质量!这会在你的网络账户上显示,并解锁其他世界中的故事.]";    
            }
        }

    }
}
