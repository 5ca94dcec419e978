/*
 * Builds an HttpWebRequest from preview data, ids, access token and optional signing key; it is
 * async because building may write the body.
 */
using System.Net;
using System.Threading.Tasks;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IHttpRequestBuilder
    {
        Task<HttpWebRequest> BuildHttpWebRequest(string signingKey, string xOrgId, string xCompanyId, string accessToken, ApiPreviewData previewData);
    }   
}
