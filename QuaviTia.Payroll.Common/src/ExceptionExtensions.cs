using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Common
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception's message followed by the messages of its inner exceptions, outermost
        /// first.
        /// </summary>
        public static IEnumerable<string> Messages(this Exception exception)
        {
            var messages = new List<string>();
            for (var current = exception; current != null; current = current.InnerException)
            {
                messages.Add(current.Message);
            }

            return messages;
        }

        /// <summary>
        /// A failed result carrying the exception's message and the given data (e.g. the kind of
        /// failure).
        /// </summary>
        public static IResult<T> ToFailure<T>(this Exception exception, T data)
        {
            return new Result<T> { Succeeded = false, Data = data, Messages = new List<string> { exception.Message } };
        }
    }
}
