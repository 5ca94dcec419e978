/*
 * Declares, in WithHttpInfo form only, a paged read and a per-item patch for each of a company's
 * starters and leavers.
 */
using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Starter and leaver forms employees have filled in on the portal.
    /// </summary>
    public interface IStartersLeaversApi : IApiAccessor
    {
        /// <summary>
        /// Both list reads take filter and paging arguments but, unlike the payslip and P60 lists,
        /// no orderBy.
        /// </summary>
        ApiResponse<StartersResponse> StartersCompaniesCompanyIdStartersGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        ApiResponse<Object> StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId);
        ApiResponse<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        /// <summary>
        /// The patch takes the body first and identifies the leaver by leaverId beside companyId.
        /// </summary>
        ApiResponse<Object> LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId);
    }
}
