using System.Collections.Generic;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Outcome of an operation: whether it succeeded and the messages it gave. Messages starts
    /// empty, never null.
    /// </summary>
    public class Result : IResult
    {
        public Result()
        {
        }

        /// <summary>
        /// Carries over the outcome and messages of another result.
        /// </summary>
        public Result(IResult result)
        {
            Succeeded = result.Succeeded;
            Messages = result.Messages;
        }

        public bool Succeeded { get; set; }

        public IEnumerable<string> Messages { get; set; } = new List<string>();
    }

    /// <summary>
    /// Outcome of an operation together with the data it produced.
    /// </summary>
    public class Result<T> : Result, IResult<T>
    {
        public Result()
        {
        }

        public Result(IResult result) : base(result)
        {
        }

        public T Data { get; set; }
    }
}
