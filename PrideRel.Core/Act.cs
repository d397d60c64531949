namespace PrideRel.Core
{
	/// <summary>
	/// A multiplayer act, played in one world.
	/// </summary>
	public class Act : Entity
	{
		public virtual World World { get; set; }
	}
}
