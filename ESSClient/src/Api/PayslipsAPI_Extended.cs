/*
 * Extension methods on PayslipsApi fetch a company's payslip settings with a GET to the settings
 * endpoint, in blocking and awaitable forms. Each one checks the company id and authorization,
 * then builds the path, query and header collections, starting from the configuration's default
 * headers. It sends them through the configured ApiClient and lets the api's ExceptionFactory turn
 * the response into an exception. Otherwise it deserializes a list of settings and returns only
 * the first item, along with the response's status code and headers. The two methods differ only
 * in how the HTTP call is made and awaited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    public static class PayslipsAPI_Extended
    {
        /// <summary>
        /// Both null checks run before any request is built and throw ApiException with code 400
        /// instead of sending anything. The filter defaults to "PayslipSetting" and is sent as the
        /// $filter query value.
        /// </summary>
        public static ApiResponse<PayslipSetting> GetPayslipSettings(this PayslipsApi api, LowerCaseString companyId, string authorization, string filter = "PayslipSetting")
        {
            // verify the required parameter 'companyId' is set
            if (companyId == null)
                throw new ApiException(400, "Missing required parameter 'companyId' when calling PayslipsApi->CoreCompaniesCompanyIdSettingsGet");
            // verify the required parameter 'authorization' is set
            if (authorization == null)
                throw new ApiException(400, "Missing required parameter 'authorization' when calling PayslipsApi->CoreCompaniesCompanyIdSettingsGet");

            var path = "/core/companies/{companyId}/settings";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            // Copies the configured default headers so the additions below leave the shared
            // configuration dictionary unchanged. Because Add is used below, a default header
            // already named Accept or Authorization makes Add throw ArgumentException.
            var headerParams = new Dictionary<String, String>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The endpoint takes no body, so an empty list of content types is passed and the
            // choice is left to SelectHeaderContentType.
            String httpContentType = api.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = api.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            // The key matches the {companyId} placeholder in path. The null test always passes
            // here because of the check at the top of the method.
            if (companyId != null) pathParams.Add("companyId", api.Configuration.ApiClient.ParameterToString(companyId)); // path parameter
            // Passing null for filter leaves $filter out, so the request carries no filter at all.
            if (filter != null)
                queryParams.AddRange(api.Configuration.ApiClient.ParameterToKeyValuePairs("", "$filter", filter));
            
            if (authorization != null) headerParams.Add("Authorization", api.Configuration.ApiClient.ParameterToString(authorization)); // header parameter

            // authentication (oidc_auth) required
            // oauth required
            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                // When an access token is configured, this replaces the caller's authorization
                // argument with a Bearer token. The argument is therefore only sent when
                // AccessToken is null or empty.
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)api.Configuration.ApiClient.CallApi(path,
               Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
               pathParams, httpContentType);

            HttpStatusCode status = response.StatusCode;

            // The factory gets the operation name and the raw response. A null return means no
            // error, and the response is then deserialized whatever its status code.
            if (api.ExceptionFactory != null)
            {
                Exception exception = api.ExceptionFactory("CoreCompaniesCompanyIdSettingsGet", response);
                if (exception != null) throw exception;
            }

            // The body is read as a list of settings. Header names become dictionary keys, so a
            // repeated header name would make ToDictionary throw ArgumentException.
            var result = new ApiResponse<List<PayslipSetting>>((int)status, response.Headers.ToDictionary(x => x.Name, x => string.Join(",", x.Value)), (List<PayslipSetting>)api.Configuration.ApiClient.Deserialize(response, typeof(List<PayslipSetting>)));
            // Only the first setting is kept. An empty list gives null Data while keeping the
            // original status and headers.
            return new ApiResponse<PayslipSetting>(result.StatusCode, result.Headers, result.Data.FirstOrDefault());
        }

        /// <summary>
        /// Follows the same steps as GetPayslipSettings but awaits CallApiAsync. Because the method
        /// is async, the validation exceptions below surface through the returned task rather than
        /// at the call.
        /// </summary>
        public static async Task<ApiResponse<PayslipSetting>> GetPayslipSettingsAsync(this PayslipsApi api, LowerCaseString companyId, string authorization, string filter = "PayslipSetting")
        {
            // verify the required parameter 'companyId' is set
            if (companyId == null)
                throw new ApiException(400, "Missing required parameter 'companyId' when calling PayslipsApi->CoreCompaniesCompanyIdSettingsGet");
            // verify the required parameter 'authorization' is set
            if (authorization == null)
                throw new ApiException(400, "Missing required parameter 'authorization' when calling PayslipsApi->CoreCompaniesCompanyIdSettingsGet");

            var path = "/core/companies/{companyId}/settings";

            var pathParams = new Dictionary<String, String>();
            var queryParams = new List<KeyValuePair<String, String>>();
            var headerParams = new Dictionary<String, String>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            String httpContentType = api.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] {
                "application/json"
            };
            String httpHeaderAccept = api.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                headerParams.Add("Accept", httpHeaderAccept);

            if (companyId != null) pathParams.Add("companyId", api.Configuration.ApiClient.ParameterToString(companyId)); // path parameter
            if (filter != null)
                queryParams.AddRange(api.Configuration.ApiClient.ParameterToKeyValuePairs("", "$filter", filter));

            if (authorization != null) headerParams.Add("Authorization", api.Configuration.ApiClient.ParameterToString(authorization)); // header parameter

            // authentication (oidc_auth) required
            // oauth required
            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                // Same override as the synchronous version: a non-empty AccessToken wins over the
                // authorization argument.
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)await api.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            HttpStatusCode status = response.StatusCode;

            if (api.ExceptionFactory != null)
            {
                // A null result lets processing go on to deserialization, even for error status
                // codes.
                Exception exception = api.ExceptionFactory("CoreCompaniesCompanyIdSettingsGet", response);
                if (exception != null) throw exception;
            }

            var result = new ApiResponse<List<PayslipSetting>>((int)status, response.Headers.ToDictionary(x => x.Name, x => string.Join(",", x.Value)), (List<PayslipSetting>)api.Configuration.ApiClient.Deserialize(response, typeof(List<PayslipSetting>)));
            // Reduces the list to its first element exactly as the synchronous version does; an
            // empty list yields null Data.
            return new ApiResponse<PayslipSetting>(result.StatusCode, result.Headers, result.Data.FirstOrDefault());
        }
    }
}
