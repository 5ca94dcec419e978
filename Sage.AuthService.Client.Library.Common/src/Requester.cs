/*
 * Sends one HTTP request and returns the JSON body deserialised into T inside a response wrapper.
 * SendRequestGeneral and SendRequestWithoutSignature pass a null signing key, and
 * SendRequestGeneral also passes null ids, before calling SendRequest. SendRequest appends the
 * query, lets PreviewAction inspect, replace or cancel the request, builds it through
 * IHttpRequestBuilder, awaits the response and audits it. When a response carries X-Rotate-Key,
 * the new key is written to key storage and mirrored into ApiSigningKey. Errors are logged and
 * rethrown.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Sage.AuthService.Client.Library.Common.Interfaces;
using Sage.AuthService.Client.Library.Common.Models;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Sage.AuthService.Client.Library.Common
{

    public class Requester : IRequester
    {
        private readonly IRequesterParams _requesterParams;
        private const string QueryStringStartCharacter = "?";
        private const string QueryStringContinuationCharacter = "&";
        /// <summary>
        /// This header is checked on both successful and error responses.
        /// </summary>
        private const string KeyRotateHeader = "X-Rotate-Key";
        private readonly IHttpRequestBuilder _requestBuilder;
        private readonly IKeyStorage _keyStorage;

        public Requester(IRequesterParams requesterParams, IHttpRequestBuilder httpRequestBuilder)
        {
            _requesterParams = requesterParams;
            _requestBuilder = httpRequestBuilder;

            // A missing key storage fails construction with ArgumentException.
            if (requesterParams.KeyStorage is null)
            {
                throw new ArgumentException("Please provide a valid implementation of a Key Storage");
            }
            _keyStorage = requesterParams.KeyStorage;
        }

        /// <summary>
        /// Example: route "/a" with query "?x=1" and front "?" gives "/a?x=1"; with query "x=1" it
        /// gives the same result.
        /// </summary>
        private string AddIfNotStart(string route, string query, string front) =>
             query.StartsWith(front) ? route + query : route + front + query;

        /// <summary>
        /// The separator is "&amp;" when the route already has a "?", otherwise "?". Example:
        /// "/a?y=2" plus "x=1" gives "/a?y=2&amp;x=1".
        /// </summary>
        private string AddQuery(string route, string query) => 
            AddIfNotStart(route, query, route.Contains(QueryStringStartCharacter) ? QueryStringContinuationCharacter : QueryStringStartCharacter);

        public async Task<ApiWrapper.ApiResponseWrapper<T>> SendRequestGeneral<T>(string route, HttpMethod method, string accessToken = null, string query = null, string body = null)
            => await SendRequestWithoutSignature<T>(null, null, route, method, accessToken, query, body);

        public async Task<ApiWrapper.ApiResponseWrapper<T>> SendRequestWithoutSignature<T>(string xOrgId, string xCompanyId, string route, HttpMethod method, string accessToken = null, string query = null, string body = null)
            => await SendRequest<T>(null, xOrgId, xCompanyId, route, method, accessToken, query, body);

        public async Task<ApiWrapper.ApiResponseWrapper<T>> SendRequest<T>(string signingKey, string xOrgId, string xCompanyId, string route, HttpMethod method, string accessToken = null, string query = null, string body = null)
        {
            // The query is appended before the preview, so PreviewAction and the signature both
            // see the full URL.
            if (!string.IsNullOrEmpty(query))
            {
                route = AddQuery(route, query);
            }

            var previewData = new ApiPreviewData(route, body, method.Method.ToUpper());
            // Route, Body and Method are get-only, so replacing the instance through ref is the
            // only way for a hook to change them.
            _requesterParams.PreviewAction?.Invoke(ref previewData);

            // A cancelled request returns null without sending anything, so callers must handle a
            // null wrapper.
            if (previewData.Cancel)
            {
                return null;
            }

            var httpWebRequest = await _requestBuilder.BuildHttpWebRequest(signingKey, xOrgId, xCompanyId, accessToken, previewData);

            var rw = new ApiWrapper.ApiResponseWrapper<T>();

            try
            {
                _requesterParams.Logger.LogInformation("Sending request. Route={Route}", previewData.Route);

                var webResponse = await httpWebRequest.GetResponseAsync();
                var response = (HttpWebResponse)webResponse;

                rw.StatusCode = response.StatusCode;

                _requesterParams.Logger.LogDebug("Response received. StatusCode={StatusCode}", (int)response.StatusCode);

                var responseObject = await ReadStringFromResponse(response);
                // Deserialisation runs before the rotation check and the audit. A body that fails
                // to deserialise skips both and reaches the general catch.
                rw.ResponseObject = JsonConvert.DeserializeObject<T>(responseObject);

                // On a response without an exception, the header alone triggers rotation, whatever
                // the status.
                if (response.Headers.AllKeys.Contains(KeyRotateHeader))
                {
                    _requesterParams.Logger.LogInformation("Key rotation detected in response");
                    RequestUpdatedKey(response);
                }

                _requesterParams.RequestAuditor?.AuditRequest(httpWebRequest?.Headers, previewData, responseObject, response.StatusCode);
                return rw;
            }
            catch (WebException webEx)
            {
                // The rotation check runs before the error body is read.
                if (KeyRotationRequired(webEx))
                {
                    _requesterParams.Logger.LogWarning("Key rotation detected in error response");
                    RequestUpdatedKey(webEx.Response);
                }

                var detailsMessage = string.Empty;
                var webResponse = webEx.Response;
                // Only an HTTP response has a body to read; a timeout or a connection failure
                // carries none.
                if (webResponse is HttpWebResponse response)
                {
                    detailsMessage = await ReadStringFromResponse(response);
                    // The server's error text is stored in HelpLink, so callers that catch the
                    // rethrown WebException can read it.
                    webEx.HelpLink = detailsMessage;
                    _requesterParams.RequestAuditor?.AuditRequest(httpWebRequest.Headers, previewData, webEx.HelpLink, response.StatusCode);
                    _requesterParams.Logger.LogWarning("Request failed. StatusCode={StatusCode}", (int)response.StatusCode);
                }

                _requesterParams.Logger.LogError(webEx, "Exception sending request. Details={Details}", detailsMessage);
                throw;
            }
            catch (Exception e)
            {
                _requesterParams.Logger.LogError(e, "Exception sending request");
                throw;
            }
        }

        private async Task<string> ReadStringFromResponse(HttpWebResponse response)
        {
            var responseContent = string.Empty;

            using (var stream = response.GetResponseStream())
            {
                if (stream != null)
                {
                    responseContent = await new StreamReader(stream).ReadToEndAsync();
                }
            }

            return responseContent;
        }
        
        /// <summary>
        /// True only for a protocol error whose response has X-Rotate-Key and whose status is not
        /// 401, 403, 429 or 5xx. For example, 400 gives true and 503 gives false.
        /// </summary>
        private bool KeyRotationRequired(WebException webEx)
        {
            try
            {
                if (webEx.Status is WebExceptionStatus.ProtocolError)
                {
                    // A missing response fails on the next line and is caught below as false.
                    var response = (HttpWebResponse)webEx.Response;

                    if (response.Headers != null && response.Headers.AllKeys.Contains(KeyRotateHeader))
                    {
                        switch ((int)response.StatusCode)
                        {
                            case 401:
                            case 403:
                            case 429:
                            case var s when s >= 500 && s < 600:
                                return false;
                            default:
                                return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                _requesterParams.Logger.LogError(e, "Exception checking key rotation requirement");
                return false;
            }
        }

        private void RequestUpdatedKey(WebResponse response)
        {
            try
            {
                if (response.Headers != null)
                {
                    var keys = response.Headers.GetValues(KeyRotateHeader);
                    if (keys != null && keys.Length > 0)
                    {
                        // Only the first value that GetValues returns is stored.
                        _keyStorage.WriteKey(keys[0]);
                        // With RequesterParams, ApiSigningKey is itself backed by its KeyStorage,
                        // so this read-back writes the same value into that store again.
                        _requesterParams.ApiSigningKey = _keyStorage.ReadKey();
                        _requesterParams.Logger.LogInformation("API signing key rotated successfully");
                    }
                }
            }
            catch (Exception e)
            {
                _requesterParams.Logger.LogError(e, "Exception requesting updated key");
                // Do not throw, safe to continue with old signing key
            }
        }
    }
}
