using System;

namespace Rapid
{
    /// <summary>
    /// Why a request got no HTTP answer: the transport's message and exception.
    /// </summary>
    public class ConnectionError : IResponse
    {
        public string Message { get; set; }

        public Exception Exception { get; set; }
    }
}
