/*
 * Adds an integer level to the base quality association, with a constructor that sets the
 * associated quality and the level in one step.
 */
using System;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssoc.BaseClasses {
    [Serializable]
    public class BaseQAssocWithLevel : BaseQAssoc, IQAssocWithLevel {
				private int _level;

        public virtual int Level {
					get { return _level; }
					set { _level = value; }
				}

				public BaseQAssocWithLevel() : base() { }
        public BaseQAssocWithLevel(Quality q, int level) {
            AssociatedQuality = q;
            Level = level;
        }
    }
}
