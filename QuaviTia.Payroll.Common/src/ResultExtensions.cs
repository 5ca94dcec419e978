using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Wraps a value in a succeeded or failed <see cref="IResult{T}"/>.
    /// </summary>
    public static class ResultExtensions
    {
        public static IResult<T> ToResult<T>(this T data)
        {
            return new Result<T> { Succeeded = true, Data = data };
        }

        public static IResult<T> ToFailure<T>(this T data, string message)
        {
            return new Result<T> { Succeeded = false, Data = data, Messages = new List<string> { message } };
        }

        public static IResult<T> ToFailure<T>(this T data, Exception exception)
        {
            return data.ToFailure(exception.Message);
        }

        /// <summary>
        /// A failed result of type T carrying the exception's message.
        /// </summary>
        public static IResult<T> ToFailure<T>(this Exception exception)
        {
            return new Result<T> { Succeeded = false, Messages = new List<string> { exception.Message } };
        }

        /// <summary>
        /// Runs the action when the awaited result succeeded, and hands the result on.
        /// </summary>
        public static async Task<IResult<T>> OnSuccess<T>(this Task<IResult<T>> task, Action<IResult<T>> action)
        {
            var result = await task;
            if (result != null && result.Succeeded)
            {
                action(result);
            }

            return result;
        }

        /// <summary>
        /// Runs the action when the awaited result failed, and hands the result on.
        /// </summary>
        public static async Task<IResult<T>> OnFailure<T>(this Task<IResult<T>> task, Action<IResult<T>> action)
        {
            var result = await task;
            if (result == null || !result.Succeeded)
            {
                action(result);
            }

            return result;
        }

        /// <summary>
        /// As OnFailure, awaiting an asynchronous action before handing the result on.
        /// </summary>
        public static async Task<IResult<T>> OnFailure<T>(this Task<IResult<T>> task, Func<IResult<T>, Task> action)
        {
            var result = await task;
            if (result == null || !result.Succeeded)
            {
                await action(result);
            }

            return result;
        }
    }
}
