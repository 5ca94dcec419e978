/*
 * Declares the client's operations on metadata, organisations, pending organisations, companies,
 * access tokens, captcha and token-service lookups, and parameters. All but two methods come in
 * pairs: a blocking call and an Async twin with the same parameter types and result.
 * PostOrganisationAndWaitForResultAsync exists only as async, and GetRefreshKeyUri only as sync.
 * Organisation and company ids are passed on each call, while the signing key is set through
 * ApiSigningKey.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common.Interfaces
{
    public interface IApiWrapper
    {
        MetaData GetMetaData(string query);
        Task<MetaData> GetMetaDataAsync(string query);

        Task<Organisation> PostOrganisationAndWaitForResultAsync(string pendingOrgId, Organisation organisation);

        PendingOrganisation PostOrganisation(string xOrgId, Organisation organisation);
        Task<PendingOrganisation> PostOrganisationAsync(string pendingOrgId, Organisation organisation);

        Organisation GetPendingOrganisation(string xOrgId);
        Task<Organisation> GetPendingOrganisationAsync(string xOrgId);

        Organisation GetOrganisation(string xOrgId);
        Task<Organisation> GetOrganisationAsync(string xOrgId);

        Organisation GetOrganisation(string xOrgId, string sageCrmId, string primaryCountry, string query);
        Task<Organisation> GetOrganisationAsync(string xOrgId, string sageCrmId, string primaryCountry, string query);

        IModel PatchOrganisation(string xOrgId, string xCompanyId, List<PatchDocument> patches);
        Task<IModel> PatchOrganisationAsync(string xOrgId, string xCompanyId, List<PatchDocument> patches);

        AccessToken GetAccessToken(string xOrgId, string xCompanyId = null);
        Task<AccessToken> GetAccessTokenAsync(string xOrgId, string xCompanyId = null);

        /// <summary>
        /// Unlike GetAccessToken, this pair also takes a signing key, which defaults to null.
        /// </summary>
        AccessToken DefaultGetAccessToken(string xOrgId, string xCompanyId = null, string signingKey = null);
        Task<AccessToken> DefaultGetAccessTokenAsync(string xOrgId, string xCompanyId = null, string signingKey = null);

        Company PostCompanies(string xOrgId, Company company);
        Task<Company> PostCompaniesAsync(string xOrgId, Company company);

        CloudServicesCollection<Company> GetCompanies(string xOrgId, string query);
        Task<CloudServicesCollection<Company>> GetCompaniesAsync(string xOrgId, string query);

        Company GetCompany(string xOrgId, string xCompanyId, string query);
        Task<Company> GetCompanyAsync(string xOrgId, string xCompanyId, string query);

        RefreshKeyResponse GetRefreshKeyUri(string xOrgId);

        System.Uri GetCaptchaUri(ProductDetails productDetails);
        Task<System.Uri> GetCaptchaUriAsync(ProductDetails productDetails);

        TokenServiceResponse GetT1TokenServiceResponse(ProductDetails productDetails);
        Task<TokenServiceResponse> GetT1TokenServiceResponseAsync(ProductDetails productDetails);

        ParametersResponse GetParameters(string xOrgId, string xCompanyId, string country);
        Task<ParametersResponse> GetParametersAsync(string xOrgId, string xCompanyId, string country);

        /// <summary>
        /// Write-only: the key can be replaced but not read back through this interface.
        /// </summary>
        string ApiSigningKey { set; }
    }
}
