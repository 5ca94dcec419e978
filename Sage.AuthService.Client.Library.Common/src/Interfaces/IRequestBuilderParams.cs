/*
 * The configuration a request builder reads: proxy, token-service base address, provider, product
 * and API-key header values, and the signing handler.
 */
using System.Net;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IRequestBuilderParams
    {
        WebProxy WebProxy { get; set; }
        string TokenServiceApiBaseAddress { get; set; }
        string ProviderHeader { get; set; }
        string ProductHeader { get; set; }
        string ApiKey { get; set; }
        IAuthenticationHandler AuthenticationHandler { get; set; }
    }
}
