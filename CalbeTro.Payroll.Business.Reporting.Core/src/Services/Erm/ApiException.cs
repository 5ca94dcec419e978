/*
 * Exceptions for a service call that answered with an unexpected status, keeping its status code,
 * raw body and headers; the generic form also keeps the body read as the service's error object.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Payroll.Business.Reporting.Core.Services.Erm
{
    /// <summary>
    /// A service call that answered with a status the operation does not expect.
    /// </summary>
    public interface IApiException
    {
        int StatusCode { get; }

        string Response { get; }

        IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }
    }

    public class ApiException : Exception, IApiException
    {
        /// <summary>
        /// The message gets the status and at most 512 body characters: a 2000-character body adds
        /// its first 512, a null body adds "(null)"; Response still keeps the whole body.
        /// </summary>
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message + "\n\nStatus: " + statusCode + "\nResponse: \n" + (response == null ? "(null)" : response.Substring(0, response.Length >= 512 ? 512 : response.Length)), innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public int StatusCode { get; }

        public string Response { get; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }

        public override string ToString()
        {
            // Prepends the full, untruncated body to the base text, which already holds the
            // message's shortened copy.
            return "HTTP Response: \n\n" + Response + "\n\n" + base.ToString();
        }
    }

    /// <summary>
    /// An unexpected answer whose body was read as the service's error object.
    /// </summary>
    public class ApiException<TResult> : ApiException
    {
        public ApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result, Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }

        public TResult Result { get; }
    }
}
