/*
 * Effect association that derives from BaseQExpression and adds only a ChangeType, which the
 * recipe and persona effect types inherit.
 */
using PrideRel.Core.Enums;

namespace PrideRel.Core.QAssoc.BaseClasses
{
	public class BaseQEffect : BaseQExpression
    {
		private ChangeType _changeType;

		public virtual ChangeType ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }

    }
}
