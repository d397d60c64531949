namespace PrideRel.Core.Result
{
    /// <summary>
    /// A message of a result; CombatMessage is the short form that GetCombatMessages joins.
    /// </summary>
    public interface ICoreMessage
    {
        string CombatMessage { get; }
    }
}
