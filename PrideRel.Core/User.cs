namespace PrideRel.Core
{
	/// <summary>
	/// A player's account.
	/// </summary>
	public class User : Entity
	{
	}
}
