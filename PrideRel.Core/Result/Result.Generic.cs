/*
 * Extends Result with a typed payload. The implicit conversion returns Content, which is the
 * default value when the result was built by Failure or by the parameterless Success.
 */
using System;

namespace PrideRel.Core.Result
{
    [Serializable]
    public class Result<T> : Result
    {
        public static implicit operator T(Result<T> result)
        {
            return result.Content;
        }

        public T Content { get; set; }

        public static Result<T> Success(T content)
        {
            return new Result<T> { Status = ResultStatus.Success, Content = content };
        }

        /// <summary>
        /// The new modifier hides the base factories so callers get a Result&lt;T&gt;.
        /// </summary>
        public new static Result<T> Success()
        {
            return new Result<T> { Status = ResultStatus.Success };
        }
        public new static Result<T> Failure(string message)
        {
            return new Result<T> { Status = ResultStatus.Failure, Message = message };
        }
    }
}
