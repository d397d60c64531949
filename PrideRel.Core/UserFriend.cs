/*
 * Pairs two users, User and FriendUser, and the constructor stamps DateTimeCreated from
 * Clock.Instance.Now(). Its setter can replace that stamp later.
 */
using System;
using PrideRel.Core.Provider;

namespace PrideRel.Core
{
	public class UserFriend : Entity
    {
		private User _user;
		private User _friendUser;
		private DateTime _dateTimeCreated;

		public UserFriend()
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

		public virtual User FriendUser
		{
			get
			{
				return _friendUser;
			}

			set
			{
				_friendUser = value;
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
