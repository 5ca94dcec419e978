/*
 * Receives the request headers, preview data, response text and status code after a response
 * arrives.
 */
using System.Net;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IRequestAuditor
    {
        void AuditRequest(WebHeaderCollection headers, ApiPreviewData previewData, string responseReceived,
            HttpStatusCode httpStatusCode);
    }
}
