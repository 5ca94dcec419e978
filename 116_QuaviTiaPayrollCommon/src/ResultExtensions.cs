using System;
using System.Collections.Generic;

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
    }
}
