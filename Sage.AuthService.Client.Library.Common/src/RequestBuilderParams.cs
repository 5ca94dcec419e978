/*
 * Settable holder for request-builder configuration. Every property starts null: a null
 * AuthenticationHandler turns off signing, and a null ApiKey leaves out x-api-key.
 */
using System.Net;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    public class RequestBuilderParams : IRequestBuilderParams
    {
        public WebProxy WebProxy { get; set; }
        public string TokenServiceApiBaseAddress { get; set; }
        public string ProviderHeader { get; set; }
        public string ProductHeader { get; set; }
        public string ApiKey { get; set; }
        public IAuthenticationHandler AuthenticationHandler { get; set; }
    }
}
