/*
 * Holds one audit entry: an action text that one user (By) took concerning another (For), with an
 * integer level and a time.
 */
using System;

namespace PrideRel.Core
{
    public class AuditItem : Entity
    {
        private User _by;
        private User _for;
        private string _action;
        private int _level;
        private DateTime _at;

        public virtual User By { get => _by; set => _by = value; }
        public virtual User For { get => _for; set => _for = value; }
        public virtual string Action { get => _action; set => _action = value; }
        public virtual int Level { get => _level; set => _level = value; }
        public virtual DateTime At { get => _at; set => _at = value; }

        /// <summary>
        /// Sets nothing, so At stays DateTime.MinValue until a caller assigns it.
        /// </summary>
        public AuditItem()
        { }

    }
}
