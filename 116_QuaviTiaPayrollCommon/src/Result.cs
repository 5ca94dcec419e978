using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Outcome of an operation: whether it succeeded and the messages it gave. Messages starts
    /// empty, never null.
    /// </summary>
    public class Result : IResult
    {
        public bool Succeeded { get; set; }

        public IEnumerable<string> Messages { get; set; } = new List<string>();

        /// <summary>
        /// Marks this result as failed and adds the message to those it already holds.
        /// </summary>
        public void ToFailure(string message)
        {
            Succeeded = false;
            Messages = (Messages ?? Enumerable.Empty<string>()).Append(message).ToList();
        }

        public static IResult Success()
        {
            return new Result { Succeeded = true };
        }

        public static IResult<T> Success<T>(T data = default(T))
        {
            return new Result<T> { Succeeded = true, Data = data };
        }

        public static IResult Fail(string message)
        {
            return Fail(new List<string> { message });
        }

        public static IResult Fail(IEnumerable<string> messages)
        {
            return new Result { Succeeded = false, Messages = messages?.ToList() ?? new List<string>() };
        }

        public static IResult<T> Fail<T>(string message, T data = default(T))
        {
            return Fail(new List<string> { message }, data);
        }

        public static IResult<T> Fail<T>(IEnumerable<string> messages, T data = default(T))
        {
            return new Result<T> { Succeeded = false, Messages = messages?.ToList() ?? new List<string>(), Data = data };
        }

        public static IResult<T> Fail<T>(Exception exception, T data = default(T))
        {
            return Fail(exception.Message, data);
        }
    }

    /// <summary>
    /// Outcome of an operation together with the data it produced.
    /// </summary>
    public class Result<T> : Result, IResult<T>
    {
        public T Data { get; set; }
    }
}
