/*
 * Pairs two users, User and BlockUser, and the constructor stamps DateTimeCreated from
 * Clock.Instance.Now(). Its setter can replace that stamp later.
 */
using PrideRel.Core.Provider;
using System;

namespace PrideRel.Core
{
	public class UserBlock : Entity
	{
		private User _user;
		private User _blockUser;
		private DateTime _dateTimeCreated;

		public UserBlock()
		{
			DateTimeCreated = Clock.Instance.Now();
		}

		public virtual User User
		{
			get
			{
				return _user;
			}

			set
			{
				_user = value;
			}
		}

		public virtual User BlockUser
		{
			get
			{
				return _blockUser;
			}

			set
			{
				_blockUser = value;
			}
		}

		public virtual DateTime DateTimeCreated
		{
			get
			{
				return _dateTimeCreated;
			}

			set
			{
				_dateTimeCreated = value;
			}
		}
	}
}
