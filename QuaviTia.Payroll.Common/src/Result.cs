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
        public Result()
        {
        }

        /// <summary>
        /// Combines several outcomes: succeeded only when every one did, with all their messages.
        /// </summary>
        public Result(IEnumerable<IResult> results)
        {
            var all = results?.ToList() ?? new List<IResult>();
            Succeeded = all.All(r => r != null && r.Succeeded);
            Messages = all.Where(r => r?.Messages != null).SelectMany(r => r.Messages).ToList();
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

        /// <summary>
        /// Adds messages after those the result already has.
        /// </summary>
        public void AddMessages(IEnumerable<string> messages)
        {
            Messages = (Messages ?? Enumerable.Empty<string>()).Concat(messages ?? Enumerable.Empty<string>()).ToList();
        }

        public static Result Success() => new Result { Succeeded = true };

        public static Result<T> Success<T>() => Success(default(T));

        public static Result<T> Success<T>(T data) => new Result<T> { Succeeded = true, Data = data };

        public static Result Fail(string message) => Fail(new[] { message });

        public static Result Fail(IEnumerable<string> messages) => new Result { Succeeded = false, Messages = (messages ?? Enumerable.Empty<string>()).ToList() };

        public static Result<T> Fail<T>(string message) => Fail<T>(new[] { message }, default(T));

        public static Result<T> Fail<T>(IEnumerable<string> messages) => Fail<T>(messages, default(T));

        public static Result<T> Fail<T>(string message, T data) => Fail<T>(new[] { message }, data);

        public static Result<T> Fail<T>(IEnumerable<string> messages, T data) => new Result<T> { Succeeded = false, Data = data, Messages = (messages ?? Enumerable.Empty<string>()).ToList() };

        public static Result<T> Fail<T>(Exception exception) => Fail<T>(exception, default(T));

        public static Result<T> Fail<T>(Exception exception, T data) => Fail<T>(new[] { exception?.Message }, data);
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

    /// <summary>
    /// A failed result made from an exception, its message as the result's message.
    /// </summary>
    public static class ExceptionResult
    {
        public static Result FromException(Exception exception) => Result.Fail(exception?.Message);
    }

    public static class ExceptionResult<T>
    {
        public static Result<T> FromException(Exception exception) => Result.Fail<T>(exception);
    }
}
