/*
 * Writes one console line per request: the route, the method, each request header and then the
 * body, response text and status code. The values of Authorization and x-api-key are shown as
 * "***". A null preview or a null header collection gives empty values instead of an error.
 */
using System;
using System.Net;
using System.Text;
using Sage.AuthService.Client.Library.Common.Interfaces;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Defaults
{
    public class DefaultRequestAuditor : IRequestAuditor
    {
        public void AuditRequest(WebHeaderCollection headers, ApiPreviewData previewData, string responseReceived, HttpStatusCode httpStatusCode)
        {
            var requestBuilder = new StringBuilder();
            requestBuilder.AppendLine("Route: " + previewData?.Route);
            requestBuilder.AppendLine("Method: " + previewData?.Method);

            var requestHeaders = headers?.AllKeys;
            if (requestHeaders != null)
            {
                foreach (var requestHeaderName in requestHeaders)
                {
                    var headerValue = IsSensitiveHeader(requestHeaderName) ? "***" : headers[requestHeaderName];
                    requestBuilder.AppendLine(requestHeaderName + ": " + headerValue);
                }
            }


            Console.WriteLine($"[AuditRequest] {requestBuilder} {previewData?.Body} {responseReceived} {httpStatusCode}");
        }

        /// <summary>
        /// The header names are compared case-insensitively, so "authorization" and "X-API-KEY" are
        /// also masked.
        /// </summary>
        private static bool IsSensitiveHeader(string headerName) =>
            string.Equals(headerName, "Authorization", StringComparison.OrdinalIgnoreCase) ||
            string.Equals(headerName, "x-api-key", StringComparison.OrdinalIgnoreCase);
    }
}
