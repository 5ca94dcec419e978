using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// The answer to a call: its status, headers and the data read from its body.
    /// </summary>
    public class ApiResponse<T>
    {
        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
        }

        public int StatusCode { get; }

        public IDictionary<string, string> Headers { get; }

        public T Data { get; }
    }
}
