/*
 * A result's outcome as a status: Success or Failure.
 */
namespace PrideRel.Core.Result
{
    public enum ResultStatus
    {
        Success, Failure
    }
}
