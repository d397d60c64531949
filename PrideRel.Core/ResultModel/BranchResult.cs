namespace PrideRel.Core.ResultModel
{
    /// <summary>
    /// The outcome of a chosen branch, as ChooseBranchResult carries it.
    /// </summary>
    public class BranchResult
    {
    }
}
