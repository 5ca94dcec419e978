using System;
using System.Collections.Generic;

namespace CalbeTro.Payroll.Business.Reporting.Core.Services.Erm
{
    /// <summary>
    /// What a service call answered: its HTTP status and headers.
    /// </summary>
    public interface IClientResponse
    {
        int StatusCode { get; }

        IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }
    }

    public class ClientResponse : IClientResponse
    {
        public ClientResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            StatusCode = statusCode;
            Headers = headers;
        }

        public int StatusCode { get; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }

        /// <summary>
        /// The whole-number value of a header (such as a paging header), or null when the answer
        /// has no such header or its value is not a number.
        /// </summary>
        public int? GetIntFromHeaders(string name)
        {
            if (Headers == null)
            {
                return null;
            }

            foreach (var header in Headers)
            {
                if (string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var value in header.Value)
                    {
                        if (int.TryParse(value, out var number))
                        {
                            return number;
                        }
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// A service call's answer with the object read from its body.
    /// </summary>
    public class ClientResponse<TResult> : ClientResponse
    {
        public ClientResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result)
            : base(statusCode, headers)
        {
            Result = result;
        }

        public TResult Result { get; }
    }
}
