namespace PrideRel.Core
{
	/// <summary>
	/// A place in a world.
	/// </summary>
	public class Area : Entity
	{
	}
}
