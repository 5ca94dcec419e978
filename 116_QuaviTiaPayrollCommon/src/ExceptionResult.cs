using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// A failed result that carries the message of the exception that ended the operation.
    /// </summary>
    public static class ExceptionResult
    {
        public static IResult FromException(Exception exception)
        {
            return new Result { Succeeded = false, Messages = new List<string> { exception.Message } };
        }
    }

    /// <summary>
    /// A failed result with no data that carries the message of the exception that ended the
    /// operation.
    /// </summary>
    public static class ExceptionResult<T>
    {
        public static IResult<T> FromException(Exception exception)
        {
            return new Result<T> { Succeeded = false, Messages = new List<string> { exception.Message } };
        }
    }
}
