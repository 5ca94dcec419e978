/*
 * Hooks for unauthenticated and unauthorised outcomes, plus PrepareRequest, which may add headers
 * and returns the body to send.
 */
using System.Net;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IAuthenticationHandler
    {
        void OnUnauthenticated();
        void OnUnauthorised();
        string PrepareRequest(WebHeaderCollection headers, string signingKey, string route, string method, string body = null);
    }
}
