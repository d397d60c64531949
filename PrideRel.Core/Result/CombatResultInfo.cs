/*
 * Extends CoreResultInfo with a single settable AttackAttempt property and no other behaviour.
 */
namespace PrideRel.Core.Result
{
    public class CombatResultInfo : CoreResultInfo
    {
        private AttackAttempt _attackAttempt;

        public AttackAttempt AttackAttempt
        {
            get { return _attackAttempt; }
            set { _attackAttempt = value; }
        }
    }
}
