using System.Collections.Generic;

namespace ESSClient.Client
{
    /// <summary>
    /// The status, headers and deserialised body of one call.
    /// </summary>
    public class ApiResponse<T>
    {
        public int StatusCode { get; private set; }

        public IDictionary<string, string> Headers { get; private set; }

        public T Data { get; private set; }

        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
        }
    }
}
