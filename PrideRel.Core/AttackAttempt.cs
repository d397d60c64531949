/*
 * Records one attack between two characters: the strategy each side used, the outcome, the dosh
 * taken and when it happened. The full constructor takes its timestamp from the shared Clock, so a
 * time fixed through Clock.SetNow is recorded in place of the system time.
 */
using System;

namespace PrideRel.Core
{
    public class AttackAttempt : Entity
    {
        private Character _attacker;
        private Character _defender;
        private CombatStrategy _attackerStrategy;
        private CombatStrategy _defenderStrategy;
        private CombatResult _result;
        private int _doshStolen;
        private DateTime _attackDateTime;

        public virtual Character Attacker { get => _attacker; set => _attacker = value; }
        public virtual Character Defender { get => _defender; set => _defender = value; }
        public virtual CombatStrategy AttackerStrategy { get => _attackerStrategy; set => _attackerStrategy = value; }
        public virtual CombatStrategy DefenderStrategy { get => _defenderStrategy; set => _defenderStrategy = value; }
        public virtual CombatResult Result { get => _result; set => _result = value; }
        public virtual int DoshStolen { get => _doshStolen; set => _doshStolen = value; }
        public virtual DateTime AttackDateTime { get => _attackDateTime; set => _attackDateTime = value; }

        /// <summary>
        /// Leaves every field at its default, so AttackDateTime stays DateTime.MinValue until a
        /// caller sets it.
        /// </summary>
        public AttackAttempt()
        { }

        public AttackAttempt(Character attacker, Character defender, CombatStrategy attackerStrategy, CombatStrategy defenderStrategy, CombatResult result, int doshStolen)
        {
            Attacker = attacker;
            Defender = defender;
            AttackerStrategy = attackerStrategy;
            DefenderStrategy = defenderStrategy;
            DoshStolen = doshStolen;
            Result = result;

            // Set last, from Clock.Instance rather than DateTime.Now directly, so it follows any
            // fixed time.
            AttackDateTime = PrideRel.Core.Provider.Clock.Instance.Now();
        }
    }
}
