/*
 * Fetches one page of a company's timesheets, through an awaitable call only. The company id and
 * authorization are required. Filter, page size, the paging tokens and the ordering are optional
 * query values, sent only when set.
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
    /// Timesheets employees have entered on the portal.
    /// </summary>
    public partial class TimesheetsApi : ITimesheetsApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public TimesheetsApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public TimesheetsApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public async Task<ApiResponse<TimesheetsResponse>> TimesheetsCompaniesCompanyIdTimesheetsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Unlike the starter and leaver lists, this also forwards orderBy; each null optional
            // is skipped, so setting only maxPageSize 20 adds just maxPageSize=20 to the query.
            return await new ApiCall(this, "TimesheetsCompaniesCompanyIdTimesheetsGet", Method.GET, "/timesheets/companies/{companyId}/timesheets").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .SendAsync<TimesheetsResponse>();
        }
    }
}
