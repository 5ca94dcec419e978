/*
 * Declares reading and patching a company's subscription, each in a synchronous and an
 * asynchronous WithHttpInfo form.
 */
using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// The subscription (account and serial number) a company is registered under.
    /// </summary>
    public interface ISubscriptionApi : IApiAccessor
    {
        ApiResponse<Subscription> CoreCompaniesCompanyIdSubscriptionGetWithHttpInfo(LowerCaseString companyId, string authorization);
        System.Threading.Tasks.Task<ApiResponse<Subscription>> CoreCompaniesCompanyIdSubscriptionGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization);
        /// <summary>
        /// The patch returns ApiResponse of Object. As with the other calls that carry a body, the
        /// body comes before authorization and the company identifier.
        /// </summary>
        ApiResponse<Object> CoreCompaniesCompanyIdSubscriptionPatchWithHttpInfo(UpdateSubscriptionRequest body, string authorization, LowerCaseString companyId);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdSubscriptionPatchAsyncWithHttpInfo(UpdateSubscriptionRequest body, string authorization, LowerCaseString companyId);
    }
}
