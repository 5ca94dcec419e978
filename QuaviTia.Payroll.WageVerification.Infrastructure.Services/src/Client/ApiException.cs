using System;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// A call the API answered with an error status, or that got no answer (ErrorCode 0).
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message, object errorContent = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
        }

        /// <summary>
        /// The HTTP status code of the answer.
        /// </summary>
        public int ErrorCode { get; }

        /// <summary>
        /// The body of the error answer.
        /// </summary>
        public object ErrorContent { get; }
    }
}
