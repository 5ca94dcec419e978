/*
 * Wraps the authentication service's HTTP endpoints in pairs of blocking and async methods. The
 * setters write settings into the requester and builder parameter objects given to the
 * constructor, except the auth service base address, which is kept here. Each async method builds
 * a URL from a format constant and that base address. Most first obtain an access token, from the
 * injected provider or from a signed default request, then send through the injected requester and
 * return the response object, or null when the requester returns null. The base address must be
 * set before any method that formats a URL, or that method throws ArgumentException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using Sage.AuthService.Client.Library.Common.Interfaces;
using System.Collections.Generic;
using System.Net.Http;
using Sage.AuthService.Client.Library.Properties;
using Sage.AuthService.Client.Library.Common.Models;
using System.Threading.Tasks;
using System.Net;

namespace Sage.AuthService.Client.Library.Common
{
    /// <summary>
    /// Apart from the auth base address, every setting lives in the shared parameter objects, so
    /// wrappers built over the same objects see each other's settings.
    /// </summary>
    [Serializable]
    public class ApiWrapper : IApiWrapper
    {
        /// <summary>
        /// Optional; when null, GetAccessTokenAsync falls back to DefaultGetAccessTokenAsync and
        /// the configured ApiSigningKey.
        /// </summary>
        protected IAccessTokenProvider _accessTokenProvider;
        /// <summary>
        /// A single static instance serves every PATCH from PatchOrganisationAsync, since
        /// HttpMethod compares by method name.
        /// </summary>
        protected static readonly HttpMethod HttpPatch = new HttpMethod("PATCH");
        /// <summary>
        /// In each template, {0} is the base address; later placeholders take route or query values
        /// as given by the caller.
        /// </summary>
        private const string organisationsFormat = "{0}/organisations";
        /// <summary>
        /// Polled by GetPendingOrganisationAsync with the t2 value returned when an organisation is
        /// posted.
        /// </summary>
        private const string organisationByT2Format = "{0}/organisations/poll/{1}";
        //Parameters: Authentication service base address; SageCrmID for tenant; primary country
        private const string organisationByCrmFormat = "{0}/organisations?sageCRMId={1}&primaryCountry={2}";
        private const string organisationsIdFormat = "{0}/organisations/{1}";
        private const string companiesFormat = "{0}/companies";
        private const string companyFormat = "{0}/companies/{1}";
        /// <summary>
        /// Filled by GetCaptchaUriAsync with the token from the token service; this class sends no
        /// request to it.
        /// </summary>
        private const string captchaFormat = "{0}/captcha?payload={1}&captcha=true";
        private const string tokenServiceFormat = "{0}/requestToken";
        private const string metaDataFormat = "{0}/metadata";
        //Parameters: Authentication service base address; Organisation ID
        private const string keyRefreshFormat = "{0}/captcha/keys?payload={1}&captcha=true";
        private const string accessTokenFormat = "{0}/accesstoken";
        private const string parametersFormat = "{0}/parameters";

        private readonly IRequesterParams _requesterParams;
        private readonly IRequestBuilderParams _builderParams;
        private readonly IRequester _requester;
        /// <summary>
        /// Passes a null provider, so every token comes from DefaultGetAccessTokenAsync.
        /// </summary>
        public ApiWrapper(IRequesterParams paramObject, IRequestBuilderParams builderParams, IRequester requester) : this(paramObject, builderParams, requester, null) { }
        public ApiWrapper(IRequesterParams paramObject, IRequestBuilderParams builderParams, IRequester requester, IAccessTokenProvider accessTokenProvider)
        {
            _accessTokenProvider = accessTokenProvider;
            _requesterParams = paramObject;
            _builderParams = builderParams;
            _requester = requester;
        }

        /// <summary>
        /// Replaces the auditor on the shared requester params, so it applies to every later
        /// request made with that object.
        /// </summary>
        internal void SetRequestAuditor(IRequestAuditor requestAuditor) {
            _requesterParams.RequestAuditor = requestAuditor;
        }

        public void SetPreviewAction(PreviewAction pa) {
            _requesterParams.PreviewAction = pa;
        }

        private string _authServiceBaseAddress = string.Empty;

        /// <summary>
        /// TrimEnd removes all trailing slashes, so "base//" becomes "base" and "{0}/organisations"
        /// yields one slash. Null stays null and empty stays empty; either makes the next
        /// URL-building call throw.
        /// </summary>
        public void SetAuthServiceApiBaseAddress(string apiBaseAddress)
        {
            _authServiceBaseAddress = apiBaseAddress?.TrimEnd('/');
        }

        public void SetWebProxy(string address, string userName, string password, string domain)
        {
            // The second argument sets BypassProxyOnLocal, so local addresses skip the proxy.
            var webProxy = new System.Net.WebProxy(address, true);

            // Credentials are attached only when a user name is given; the password may be null,
            // and the domain is set only when non-empty.
            if (!string.IsNullOrEmpty(userName))
            {
                var webProxyCredentials = new System.Net.NetworkCredential(userName, password);

                if (!string.IsNullOrEmpty(domain))
                {
                    webProxyCredentials.Domain = domain;
                }

                webProxy.Credentials = webProxyCredentials;
            }

            _builderParams.WebProxy = webProxy;
        }

        /// <summary>
        /// The check runs on every read rather than at construction, so a missing address surfaces
        /// only when a method first formats a URL. GetRefreshKeyUri hits it too.
        /// </summary>
        protected string AuthServiceApiBaseAddress => string.IsNullOrEmpty(_authServiceBaseAddress)
            ? throw new ArgumentException(Resources.MustSetAPIProperty)
            : _authServiceBaseAddress;

        /// <summary>
        /// Stored as given without trimming; a trailing slash would produce a double slash before
        /// "requestToken".
        /// </summary>
        public void SetTokenServiceApiBaseAddress(string apiBaseAddress)
        {
            _builderParams.TokenServiceApiBaseAddress = apiBaseAddress;
        }

        public void SetProductHeader(string productHeader)
        {
            _builderParams.ProductHeader = productHeader;
        }

        public void SetProviderHeader(string providerHeader)
        {
            _builderParams.ProviderHeader = providerHeader;
        }

        /// <summary>
        /// Same lazy check for the token service address, read only by the two requestToken calls.
        /// </summary>
        private string TokenServiceApiBaseAddress => string.IsNullOrEmpty(_builderParams.TokenServiceApiBaseAddress)
            ? throw new ArgumentException(Resources.MustSetTokenServiceProperty)
            : _builderParams.TokenServiceApiBaseAddress;

        /// <summary>
        /// Callers can only set it; the private getter reads through to the requester params.
        /// DefaultGetAccessTokenAsync uses it when no key is passed.
        /// </summary>
        public string ApiSigningKey { private get { return _requesterParams.ApiSigningKey; } set { _requesterParams.ApiSigningKey = value; } }

        public MetaData GetMetaData(string query)
        {
            // Runs the async method on the thread pool and blocks on Result, so failures arrive
            // wrapped in AggregateException. Every synchronous method below follows this pattern.
            return Task.Run(() => this.GetMetaDataAsync(query)).Result;
        }

        public async Task<MetaData> GetMetaDataAsync(string query)
        {
            string url = string.Format(metaDataFormat, this.AuthServiceApiBaseAddress);
            // Sends an empty string in the slot other calls use for an access token, plus the
            // caller's query and no body.
            var response = await _requester.SendRequestGeneral<MetaData>(url, HttpMethod.Get, string.Empty, query, null);
            return response?.ResponseObject;
        }

        /// <summary>
        /// Posts, then polls. Example: up to 24 polls, each after a 5-second delay, so about 120
        /// seconds plus request time pass before the TimeoutException. The first poll happens only
        /// after the first delay.
        /// </summary>
        public virtual async Task<Organisation> PostOrganisationAndWaitForResultAsync(string pendingOrgId, Organisation organisation)
        {
            var pOrg = await PostOrganisationAsync(pendingOrgId, organisation);

            //wait for up to 2 minutes in attempts of 5 seconds
            int retryCount = 0;
            do
            {
                await Task.Delay(new TimeSpan(0, 0, 5));
                retryCount++;
                // If the post returned null, pOrg?.t2 is null and GetPendingOrganisationAsync
                // returns null without a request, so the loop waits out all 24 attempts.
                var createdOrg = await this.GetPendingOrganisationAsync(pOrg?.t2);
                // Success needs a non-empty organisationId, not just a non-null reply.
                if (createdOrg != null && !string.IsNullOrEmpty(createdOrg.organisationId))
                {
                    return createdOrg;
                }
            }
            while (retryCount < 24);
            throw new TimeoutException(Resources.CreateOrganisationTimeout);
        }

        public PendingOrganisation PostOrganisation(string xOrgId, Organisation organisation)
        {
            return Task.Run(() => this.PostOrganisationAsync(xOrgId, organisation)).Result;
        }

        public async Task<PendingOrganisation> PostOrganisationAsync(string pendingOrgId, Organisation organisation)
        {
            string url = string.Format(organisationsFormat, this.AuthServiceApiBaseAddress);
            // pendingOrgId goes in the third argument, the slot GetOrganisationAsync fills with an
            // access token. The organisation is sent as compact JSON.
            var response = await _requester.SendRequestGeneral<PendingOrganisation>(url, HttpMethod.Post, pendingOrgId, string.Empty, Serialize(organisation));
            return response?.ResponseObject;
        }

        public Organisation GetPendingOrganisation(string xOrgId)
        {
            return Task.Run(() => this.GetPendingOrganisationAsync(xOrgId)).Result;
        }

        public async Task<Organisation> GetPendingOrganisationAsync(string xOrgId)
        {

            // A null or empty id returns null with no request, which the polling loop treats as
            // not ready yet.
            if (string.IsNullOrEmpty(xOrgId))
            {
                return null;
            }
            string url = string.Format(organisationByT2Format, this.AuthServiceApiBaseAddress, xOrgId);
            var response = await _requester.SendRequestGeneral<Organisation>(url, HttpMethod.Get, null, null, null);

            // A 202 Accepted reply means the organisation is still pending, so null is returned
            // and the caller keeps polling. Any other status returns the body, which may still
            // lack organisationId.
            if (response == null || response.StatusCode == HttpStatusCode.Accepted)
            {
                return null;
            }

            return response.ResponseObject;
        }

        public Organisation GetOrganisation(string xOrgId)
        {
            return Task.Run(() => this.GetOrganisationAsync(xOrgId)).Result;
        }

        public async Task<Organisation> GetOrganisationAsync(string xOrgId)
        {
            // xOrgId only selects the token; the URL is the bare organisations route with no id in
            // it.
            var accessToken = await GetAccessTokenAsync(xOrgId);
            string url = string.Format(organisationsFormat, this.AuthServiceApiBaseAddress);
            var response = await _requester.SendRequestGeneral<Organisation>(url, HttpMethod.Get, accessToken.token, null, null);
            return response?.ResponseObject;
        }

        public Organisation GetOrganisation(string xOrgId, string sageCrmId, string primaryCountry, string query)
        {
            return Task.Run(() => this.GetOrganisationAsync(xOrgId, sageCrmId, primaryCountry, query)).Result;
        }

        public async Task<Organisation> GetOrganisationAsync(string xOrgId, string sageCrmId, string primaryCountry, string query)
        {
            // No access token is fetched. The crm id and primary country are placed in the route's
            // query string, while the caller's query is passed separately.
            string url = string.Format(organisationByCrmFormat, this.AuthServiceApiBaseAddress, sageCrmId, primaryCountry);
            var response = await _requester.SendRequestWithoutSignature<Organisation>(xOrgId, string.Empty, url, HttpMethod.Get, string.Empty, query, null);
            return response?.ResponseObject;
        }

        public IModel PatchOrganisation(string xOrgId, string xCompanyId, List<PatchDocument> patches)
        {
            return Task.Run(() => this.PatchOrganisationAsync(xOrgId, xCompanyId, patches)).Result;
        }

        public async Task<IModel> PatchOrganisationAsync(string xOrgId, string xCompanyId, List<PatchDocument> patches)
        {
            // The token is scoped to both organisation and company. The organisation id also forms
            // the route, and the patches list is serialized as the body.
            var accessToken = await GetAccessTokenAsync(xOrgId, xCompanyId);
            string url = string.Format(organisationsIdFormat, this.AuthServiceApiBaseAddress, xOrgId);
            var response = await _requester.SendRequestWithoutSignature<IModel>(xOrgId, xCompanyId, url, HttpPatch, accessToken.token, string.Empty, Serialize(patches));
            return response?.ResponseObject;
        }

        public AccessToken GetAccessToken(string xOrgId, string xCompanyId = null)
        {
            return Task.Run(() => this.GetAccessTokenAsync(xOrgId, xCompanyId)).Result;
        }

        public async Task<AccessToken> GetAccessTokenAsync(string xOrgId, string xCompanyId = null)
        {
            // A supplied provider always takes precedence over the built-in signed request.
            if (_accessTokenProvider != null)
            {
                return await _accessTokenProvider.GetAccessTokenAsync(xOrgId, xCompanyId);
            }
            else
            {
                return await DefaultGetAccessTokenAsync(xOrgId, xCompanyId);
            }
        }

        public AccessToken DefaultGetAccessToken(string xOrgId, string xCompanyId = null, string signingKey = null)
        {
            return Task.Run(() => this.DefaultGetAccessTokenAsync(xOrgId, xCompanyId, signingKey)).Result;
        }

        public async Task<AccessToken> DefaultGetAccessTokenAsync(string xOrgId, string xCompanyId = null, string signingKey = null)
        {
            string url = string.Format(accessTokenFormat, this.AuthServiceApiBaseAddress);
            // A null or empty key falls back to ApiSigningKey. This is the only call that uses
            // SendRequest with a signing key instead of a token.
            if (string.IsNullOrEmpty(signingKey))
            {
                signingKey = ApiSigningKey;
            }
            var response = await _requester.SendRequest<AccessToken>(signingKey, xOrgId, xCompanyId,
                                                                        url, HttpMethod.Get,
                                                                        null, null, null);
            return response?.ResponseObject;
        }

        public Company PostCompanies(string xOrgId, Company company)
        {
            return Task.Run(() => this.PostCompaniesAsync(xOrgId, company)).Result;
        }

        public virtual async Task<Company> PostCompaniesAsync(string xOrgId, Company company)
        {
            // Fetches an organisation-scoped token, then posts the serialized company to the
            // collection route.
            var accessToken = await GetAccessTokenAsync(xOrgId);
            string url = string.Format(companiesFormat, this.AuthServiceApiBaseAddress);
            var response = await _requester.SendRequestWithoutSignature<Company>(xOrgId, string.Empty, url, HttpMethod.Post, accessToken.token, string.Empty, Serialize(company));
            return response?.ResponseObject;
        }

        public CloudServicesCollection<Company> GetCompanies(string xOrgId, string query)
        {
            return Task.Run(() => this.GetCompaniesAsync(xOrgId, query)).Result;
        }

        public async Task<CloudServicesCollection<Company>> GetCompaniesAsync(string xOrgId, string query)
        {
            string companiesRoute = string.Format(companiesFormat, this.AuthServiceApiBaseAddress, xOrgId);
            // Organisation-scoped token; the caller's query is passed through unchanged.
            var accessToken = await GetAccessTokenAsync(xOrgId);
            var response = await _requester.SendRequestWithoutSignature<CloudServicesCollection<Company>>(xOrgId, string.Empty, companiesRoute, HttpMethod.Get, accessToken.token, query, null);
            return response?.ResponseObject;
        }

        public Company GetCompany(string xOrgId, string xCompanyId, string query)
        {
            return Task.Run(() => this.GetCompanyAsync(xOrgId, xCompanyId, query)).Result;
        }

        public async Task<Company> GetCompanyAsync(string xOrgId, string xCompanyId, string query)
        {
            // The company id forms the route and, together with the organisation id, scopes the
            // token.
            string companyRoute = string.Format(companyFormat, this.AuthServiceApiBaseAddress, xCompanyId);
            var accessToken = await GetAccessTokenAsync(xOrgId, xCompanyId);
            var response = await _requester.SendRequestWithoutSignature<Company>(xOrgId, xCompanyId, companyRoute, HttpMethod.Get, accessToken.token, query, null);
            return response?.ResponseObject;
        }

        public RefreshKeyResponse GetRefreshKeyUri(string xOrgId)
        {
            // No request or token is involved; it only builds a redirect string from the base
            // address and xOrgId.
            RefreshKeyResponse refreshKeyResponse = new RefreshKeyResponse();
            refreshKeyResponse.redirect = string.Format(keyRefreshFormat, this.AuthServiceApiBaseAddress, xOrgId);
            return refreshKeyResponse;
        }

        public virtual Uri GetCaptchaUri(ProductDetails productDetails)
        {
            return Task.Run(() => this.GetCaptchaUriAsync(productDetails)).Result;
        }

        public async Task<Uri> GetCaptchaUriAsync(ProductDetails productDetails)
        {
            // Two steps: post the product details to the token service, then embed the returned
            // token in a captcha URL on the auth base address.
            string url = string.Format(tokenServiceFormat, this.TokenServiceApiBaseAddress);
            var response = await _requester.SendRequestWithoutSignature<TokenServiceResponse>(
                string.Empty,
                string.Empty,
                url,
                HttpMethod.Post,
                string.Empty,
                string.Empty,
                Serialize(productDetails)
                );

            var result = response?.ResponseObject;

            // A null reply yields a null Uri rather than an exception.
            if (result == null)
            {
                return null;
            }

            // new Uri throws UriFormatException when the formatted string is not a valid absolute
            // URI.
            return new Uri(string.Format(captchaFormat, this.AuthServiceApiBaseAddress, result.token));
        }

        public TokenServiceResponse GetT1TokenServiceResponse(ProductDetails productDetails)
        {
            return Task.Run(() => this.GetT1TokenServiceResponseAsync(productDetails)).Result;
        }

        public async Task<TokenServiceResponse> GetT1TokenServiceResponseAsync(ProductDetails productDetails)
        {
            // The same request as GetCaptchaUriAsync, but the raw token service response is
            // returned.
            string url = string.Format(tokenServiceFormat, this.TokenServiceApiBaseAddress);
            var response = await _requester.SendRequestWithoutSignature<TokenServiceResponse>(
                string.Empty,
                string.Empty,
                url,
                HttpMethod.Post,
                string.Empty,
                string.Empty,
                Serialize(productDetails)
                );

            return response?.ResponseObject;
        }

        public ParametersResponse GetParameters(string xOrgId, string xCompanyId, string country)
        {
            return Task.Run(() => this.GetParametersAsync(xOrgId, xCompanyId, country)).Result;
        }

        public async Task<ParametersResponse> GetParametersAsync(string xOrgId, string xCompanyId, string country)
        {
            // Example: country "GB" gives the query "?country=GB"; null or empty sends no query at
            // all.
            string query = null;
            if (!string.IsNullOrEmpty(country))
            {
                query = "?country=" + country;
            }

            string route = string.Format(parametersFormat, this.AuthServiceApiBaseAddress);
            // Token scoped to the organisation and company passed in.
            var accessToken = await GetAccessTokenAsync(xOrgId, xCompanyId);
            var response = await _requester.SendRequestWithoutSignature<ParametersResponse>(xOrgId, xCompanyId, route, HttpMethod.Get, accessToken.token, query, null);
            return response?.ResponseObject;
        }

        protected string Serialize<T>(T obj)
        {
            // Compact JSON with null properties omitted. Member names are kept as declared, and
            // enums are written as their names, not numbers.
            return JsonConvert.SerializeObject(obj, Formatting.None,
                                                new JsonSerializerSettings()
                                                {
                                                    NullValueHandling = NullValueHandling.Ignore,
                                                    ContractResolver = new DefaultContractResolver(),
                                                    Converters = new List<JsonConverter>() { new StringEnumConverter() }
                                                });

        }

        /// <summary>
        /// Pairs an HTTP status with the deserialized body, so a caller can tell a 202 pending
        /// reply from a final one.
        /// </summary>
        public class ApiResponseWrapper<T>
        {
            public HttpStatusCode StatusCode { get; set; }
            public T ResponseObject { get; set; }
        }
    }
}
