namespace PrideRel.Core
{
	/// <summary>
	/// A game world; its site decides how some names are shown.
	/// </summary>
	public class World : Entity
	{
		public virtual SpecificSite SpecificSite { get; set; }
	}
}
