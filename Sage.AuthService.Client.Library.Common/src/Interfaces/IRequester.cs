/*
 * Sends an API request and wraps the typed response. The three methods differ in what they supply:
 * a signing key plus ids, only ids, or neither.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IRequester
    {
        Task<ApiWrapper.ApiResponseWrapper<T>> SendRequest<T>(string signingKey, string xOrgId, string xCompanyId, string route, HttpMethod method, string accessToken = null, string query = null, string body = null);
        Task<ApiWrapper.ApiResponseWrapper<T>> SendRequestGeneral<T>(string route, HttpMethod method, string accessToken = null, string query = null, string body = null);
        Task<ApiWrapper.ApiResponseWrapper<T>> SendRequestWithoutSignature<T>(string xOrgId, string xCompanyId, string route, HttpMethod method, string accessToken = null, string query = null, string body = null);
    }

}
