/*
 * Carries a success or failure status and an optional message. The implicit bool conversion lets
 * callers test a result directly in a condition.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class Result
    {
        public string Message { get; set; }

        public static implicit operator bool(Result result)
        {
            return result.IsSuccess;
        }

        /// <summary>
        /// Message stays null.
        /// </summary>
        public static Result Success()
        {
            return Success(null);
        }
        public static Result Success(string message)
        {
            return new Result {Status = ResultStatus.Success, Message = message};
        }
        public static Result Failure(string message)
        {
            return new Result { Status = ResultStatus.Failure, Message = message };
        }

        public ResultStatus Status { get; set; }

        /// <summary>
        /// A bare new Result() counts as success until Status is changed.
        /// </summary>
        public Result()
        {
            Status = ResultStatus.Success;
        }

        public bool IsSuccess
        {
            get
            {
                return Status == ResultStatus.Success;
            }
        }
    }
}
