namespace PrideRel.Core
{
	/// <summary>
	/// A setting of a world, in which storylets are dealt.
	/// </summary>
	public class Setting : Entity
	{
	}
}
