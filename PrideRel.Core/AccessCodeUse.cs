using System;

namespace PrideRel.Core
{
	/// <summary>
	/// Remaining counts these records, so each use adds one to AccessCode.AccessCodeUses for it to
	/// count against the limit.
	/// </summary>
	public class AccessCodeUse : Entity
	{
		/// <summary>
		/// The access code being used
		/// </summary>
		public virtual AccessCode AccessCode { get; set; }

		/// <summary>
		/// The character who is using the access code (directly relevant only for logging)
		/// </summary>
		public virtual Character Character { get; set; }

		/// <summary>
		/// The time at which the code is being used
		/// </summary>
		public virtual DateTime UsedAt { get; set; }
	}
}
