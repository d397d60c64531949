/*
 * Records one character hunting another from a start time, and works out a bonus that grows with
 * elapsed time and the hunter's quality level.
 */
namespace PrideRel.Core {
    
    using System;
    using PrideRel.Core.Provider;
    
    public class Hunting : Entity
    {
        #region Properties

        public virtual Character Hunter { get; set; }
        public virtual Character Hunted { get; set; }
        public virtual DateTime FromDateTime { get; set; }

        #endregion

        public Hunting()
        {
            // The start time is the clock's time when the object is built, so the bonus accrues
            // from creation.
            FromDateTime = Clock.Instance.Now();
        }

        /// <summary>
        /// The bonus is the number of whole 15-minute blocks elapsed times the effective level
        /// divided by 50, rounded up and capped at the effective level. For example, at level 100
        /// after 47 minutes there are 3 blocks, 3 × 2 = 6, which is under 100, so the result is 6.
        /// </summary>
        public virtual int CurrentBonusFrom(string bonusBasedOnQuality) {

            TimeSpan elapsedTime = Clock.Instance.Now().Subtract(this.FromDateTime);
            double elapsedBlocksOf15               = elapsedTime.TotalMinutes/15;
            int wholeBlocksOf15                    = (int)Math.Floor(elapsedBlocksOf15);
            double effLevel                        = this.Hunter.GetEffectiveQualityLevel(bonusBasedOnQuality);
            double levelAs50                       = effLevel/50;
            double foodEarnedSinceLastVisit        = wholeBlocksOf15*levelAs50;
            var foodEarnedSinceLastVisitAsWholeNum = (int)Math.Ceiling(foodEarnedSinceLastVisit);

            return foodEarnedSinceLastVisitAsWholeNum <= effLevel
                       ? foodEarnedSinceLastVisitAsWholeNum
                       : (int)effLevel;
        }
    }

}
