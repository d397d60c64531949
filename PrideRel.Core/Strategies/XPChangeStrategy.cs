/*
 * Computes change-point costs for quality levels and applies point gains or losses to a possession
 * in place. Each level costs one point more than the last up to the grind cap, and every level
 * past the cap costs the cap. The private helpers subtract the possession's spare XP, so stepping
 * between levels uses only the points still owed.
 */
using System;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.Strategies
{
    public class XPChangeStrategy
    {
        /// <summary>
        /// The difference of two totals from zero; for example, going from level 2 to 3 with cap 5
        /// costs 6 - 3 = 3.
        /// </summary>
        public int GetCostForIncreaseFromTo(int from, int to, int grindCap)
        {
            int firstCost = GetCostForIncreaseFromZero(from, grindCap);
            int secondCost = GetCostForIncreaseFromZero(to, grindCap);

            return secondCost - firstCost;
        }

        /// <summary>
        /// Up to the cap this is the triangular number to*(to+1)/2, so level 3 costs 6. Beyond the
        /// cap each level adds grindCap, so cap 5 and level 7 cost 15 + 5*2 = 25.
        /// </summary>
        public int GetCostForIncreaseFromZero(int to, int grindCap)
        {
            int cost;
            if (to <= grindCap)
                cost = (int) (Math.Pow(to + 1, 2.0) - (to + 1))/2;
            else
            {
                cost = (int)(Math.Pow(grindCap + 1, 2.0) - (grindCap + 1))/2;

                cost += (grindCap) * (to - grindCap);
            }

            return cost;
        }

        public int GetCostForIncreaseFromToWithSpareXp(int from, int to, int spareXp, int grindCap)
        {
            return GetCostForIncreaseFromTo(from, to, grindCap) - spareXp;
        }


        /// <summary>
        /// Total points banked; for example, level 3 with 2 spare under cap 5 gives 6 + 2 = 8.
        /// </summary>
        public int GetTotalChangePoints(int level, int spareXp, int grindCap)
        {
            return GetCostForIncreaseFromZero(level, grindCap) + spareXp;
        }


        /// <summary>
        /// Changes qp's Level and XP directly; a zero change does nothing.
        /// </summary>
        public  void SetNewLevelForXPChange(IQPossession qp, int xpChange)
        {
            if (xpChange > 0)
            {
                PositiveChange(qp, xpChange);
            }
            else if (xpChange < 0)
            {
                NegativeChange(qp, xpChange);
            }
        }


        /// <summary>
        /// Levels up while the remaining points cover the next step and the quality's Cap, if any,
        /// is not yet reached. Example with cap 5: level 2, XP 1, gain 5. The step costs 3 - 1 = 2,
        /// leaving 3 points at level 3 with XP 0; the next step costs 4, so XP becomes 3. At the
        /// Cap the leftover points are not added.
        /// </summary>
        private void PositiveChange(IQPossession qp, int xpChange)
        {
            while (CostForChangeUpOneLevel(qp) <= xpChange && (qp.AssociatedQuality.Cap == null || (qp.Level < qp.AssociatedQuality.Cap && qp.AssociatedQuality.Cap != null)) )
            {
                xpChange -= CostForChangeUpOneLevel(qp);
                qp.Level += 1;
                qp.XP = 0;
            }

            if (qp.AssociatedQuality.Cap == null || qp.Level < qp.AssociatedQuality.Cap && qp.AssociatedQuality.Cap != null)
				qp.XP += xpChange;
        }


        /// <summary>
        /// Spends spare XP first, then drops whole levels, then keeps the partial remainder as XP
        /// of the lower level. Example with cap 5: level 3, XP 1, loss 5 leaves 4 after the XP.
        /// Dropping to level 2 costs 3 and leaves 1; the next step costs 2, so the result is level
        /// 1 with XP 1, matching 7 - 5 = 2 total points. At level 0 the step cost is 0, which stops
        /// the descent.
        /// </summary>
        private void NegativeChange(IQPossession qp, int xpChangeAsNegative)
        {
            int totalXpToSubtract = -xpChangeAsNegative;

            if (totalXpToSubtract <= qp.XP)
            {
                qp.XP -= totalXpToSubtract;
                return;
            }

            totalXpToSubtract -= qp.XP;
            qp.XP = 0;

            while (totalXpToSubtract > CostForChangeDownOneLevel(qp) && CostForChangeDownOneLevel(qp) > 0)
            {
                totalXpToSubtract -= CostForChangeDownOneLevel(qp);
                qp.Level -= 1;
                qp.XP = 0;
            }

            if (totalXpToSubtract > 0 && CostForChangeDownOneLevel(qp) > 0)
            {
                qp.XP += CostForChangeDownOneLevel(qp) - totalXpToSubtract;
                qp.Level -= 1;
            }
            else if (totalXpToSubtract > 0)
            {
                //just take some away
                qp.XP = Math.Max(qp.XP - totalXpToSubtract, 0);
            }
        }


        private int CostForChangeUpOneLevel(IQPossession qp)
        {
            return GetCostForIncreaseFromToWithSpareXp(qp.Level, qp.Level + 1, qp.XP, qp.AssociatedQuality.PyramidNumberIncreaseLimit);
        }

        private int CostForChangeDownOneLevel(IQPossession qp)
        {
            return GetCostForIncreaseFromTo(qp.Level - 1, qp.Level, qp.AssociatedQuality.PyramidNumberIncreaseLimit) - qp.XP;
        }



    }
}
