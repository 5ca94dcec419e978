using System;

namespace ESSClient.Client
{
    /// <summary>
    /// A call the portal refused (status 400 and above) or that got no answer (status 0). The
    /// response body, when there is one, is kept as <see cref="ErrorContent"/>.
    /// </summary>
    public class ApiException : Exception
    {
        public int ErrorCode { get; set; }

        public object ErrorContent { get; private set; }

        public ApiException() { }

        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ApiException(int errorCode, string message, object errorContent = null) : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
        }
    }
}
