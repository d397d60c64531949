/*
 * Record of a user sharing content: who shared it, its ContentClass, when it was shared, a key
 * string, a message and a hidden flag. Unlike several other entities here, it has no constructor
 * that stamps the time, so AtDateTime stays at DateTime's default until a caller sets it. Hidden
 * starts false.
 */
using System;
using PrideRel.Core.Enums;

namespace PrideRel.Core
{
    public class SharedContent : Entity
    {
        private User _sharedBy;
        private ContentClass _contentClass;
        private DateTime _atDateTime;
        private string _contentKey;
        private string _message;
        private bool _hidden;

        public virtual User SharedBy
        {
            get { return _sharedBy; }
            set { _sharedBy = value; }
        }

        public virtual ContentClass ContentClass
        {
            get { return _contentClass; }
            set { _contentClass = value; }
        }

        public virtual DateTime AtDateTime
        {
            get { return _atDateTime; }
            set { _atDateTime = value; }
        }

		public virtual string ContentKey
		{
			get
			{
				return _contentKey;
			}

			set
			{
				_contentKey = value;
			}
		}

		public virtual string Message
		{
			get
			{
				return _message;
			}

			set
			{
				_message = value;
			}
		}

        public virtual bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; }
        }
    }
}
