namespace PrideRel.Core
{
	/// <summary>
	/// A shop of an exchange.
	/// </summary>
	public class Shop : Entity
	{
	}
}
