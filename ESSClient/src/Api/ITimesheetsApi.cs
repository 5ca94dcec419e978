/*
 * Declares one asynchronous WithHttpInfo read of a company's timesheets, taking an optional
 * filter, page size, next and previous tokens and orderBy, all defaulting to null.
 */
using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Timesheets employees have entered on the portal.
    /// </summary>
    public interface ITimesheetsApi : IApiAccessor
    {
        System.Threading.Tasks.Task<ApiResponse<TimesheetsResponse>> TimesheetsCompaniesCompanyIdTimesheetsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
    }
}
