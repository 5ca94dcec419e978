/*
 * Reads and updates the subscription record of one company, in blocking and awaitable forms. Each
 * method builds an ApiCall on the company's subscription route with the company id in the path and
 * the caller's Authorization header. The call is sent through the ApiClient of Configuration. The
 * update carries an UpdateSubscriptionRequest as its JSON body and yields no data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// The subscription (account and serial number) a company is registered under.
    /// </summary>
    public partial class SubscriptionApi : ISubscriptionApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public SubscriptionApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public SubscriptionApi(Configuration configuration = null)
        {
            // A null or missing configuration means the shared Configuration.Default is used.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public ApiResponse<Subscription> CoreCompaniesCompanyIdSubscriptionGetWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            // Read into a Subscription; an empty response body leaves Data null instead of
            // failing.
            return new ApiCall(this, "CoreCompaniesCompanyIdSubscriptionGet", Method.GET, "/core/companies/{companyId}/subscription").Path("companyId", companyId).Header("Authorization", authorization)
                .Send<Subscription>();
        }

        public async Task<ApiResponse<Subscription>> CoreCompaniesCompanyIdSubscriptionGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            // Builds the same request as the blocking read but sends it with RestSharp's
            // ExecuteAsync.
            return await new ApiCall(this, "CoreCompaniesCompanyIdSubscriptionGet", Method.GET, "/core/companies/{companyId}/subscription").Path("companyId", companyId).Header("Authorization", authorization)
                .SendAsync<Subscription>();
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdSubscriptionPatchWithHttpInfo(UpdateSubscriptionRequest body, string authorization, LowerCaseString companyId)
        {
            // A null body is reported before a null authorization or companyId, since the checks
            // run in call order.
            return new ApiCall(this, "CoreCompaniesCompanyIdSubscriptionPatch", Method.PATCH, "/core/companies/{companyId}/subscription").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<Object>();
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdSubscriptionPatchAsyncWithHttpInfo(UpdateSubscriptionRequest body, string authorization, LowerCaseString companyId)
        {
            // Data is always null because the answer is read as Object.
            return await new ApiCall(this, "CoreCompaniesCompanyIdSubscriptionPatch", Method.PATCH, "/core/companies/{companyId}/subscription").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<Object>();
        }
    }
}
