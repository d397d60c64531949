/*
 * Holds one record of a quantity used at a point in time, linked to a world, a user, a branch, a
 * purpose, a character, a FateUse and a Like.
 */
using System;

namespace PrideRel.Core
{
		public class NexUse : Entity
		{
			/// <summary>
			/// All nine fields are plain storage, and no setter validates or derives anything.
			/// Which links are filled for a given use is left to the code that builds the record.
			/// </summary>
			DateTime atDateTime;
			int quantity;
			World world;
			User forUser;
			Branch branch;
			CurrencyUsePurpose forPurpose;
			Character forCharacter;
			FateUse fateUse;
			Like like;

			public virtual DateTime AtDateTime
			{
				get { return atDateTime; }
				set { atDateTime = value; }
			}

			public virtual int Quantity
			{
				get { return quantity; }
				set { quantity = value; }
			}

			public virtual World World
			{
				get { return world; }
				set { world = value; }
			}

			public virtual User ForUser
			{
				get { return forUser; }
				set { forUser = value; }
			}

			public virtual Branch Branch
			{
				get { return branch; }
				set { branch = value; }
			}

			public virtual CurrencyUsePurpose ForPurpose
			{
				get { return forPurpose; }
				set { forPurpose = value; }
			}

			public virtual Character ForCharacter
			{
				get { return forCharacter; }
				set { forCharacter = value; }
			}

			public virtual FateUse FateUse
			{
				get { return fateUse; }
				set { fateUse = value; }
			}

			public virtual Like Like
			{
				get { return like; }
				set { like = value; }
			}

		}      
}
