/*
 * Gives saved entities identity by Id, while unsaved ones (Id 0) fall back to reference identity
 * for both equality and hashing.
 */
using System;
using PrideRel.Core.DataInterfaces;

namespace PrideRel.Core
{
	public abstract class Entity : IHasId
	{
		/// <summary>
		/// Id for this entity.
		/// </summary>
		public int Id { get; set; }

		public override bool Equals(object obj)
		{
			Entity toCompare = obj as Entity;
			if (toCompare == null)
				return false;

			//allow comparisons to transient entities
			if (this.Id == 0 && toCompare.Id == 0)
				return System.Object.ReferenceEquals(this, toCompare);
			// Otherwise entities match on Id alone.
			return (Id == toCompare.Id);
		}

		public override int GetHashCode()
		{
			if (Id == 0)
				return base.GetHashCode();
			else
			{
				// DeclaringType here is always Entity, so Id 5 hashes the string
				// "PrideRel.Core.Entity#5" for every subclass.
				string hashedStr = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + "#" + Id.ToString();
				return hashedStr.GetHashCode();
			}
		}
	}
}
