/*
 * Supplies an access token asynchronously for an organisation id and a company id.
 */
using System.Threading.Tasks;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IAccessTokenProvider
    {
        Task<AccessToken> GetAccessTokenAsync(string xOrgId, string xCompanyId); 
    }
}
