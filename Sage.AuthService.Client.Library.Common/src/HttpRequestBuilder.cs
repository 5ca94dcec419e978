/*
 * Turns ApiPreviewData plus identity values into a ready HttpWebRequest. It sets the proxy and
 * method, then the organisation, company and authorisation headers, the token-service and API-key
 * headers, and optional signing through the configured IAuthenticationHandler. Last it writes any
 * JSON body and adds a version header. All settings come from the IRequestBuilderParams given to
 * the constructor.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Sage.AuthService.Client.Library.Common.Interfaces;
using Sage.AuthService.Client.Library.Common.Models;

namespace Sage.AuthService.Client.Library.Common
{
    public class HttpRequestBuilder : IHttpRequestBuilder
    {
        private readonly IRequestBuilderParams _requestBuilderParams;
        /// <summary>
        /// The assembly file version is read once per process on first use and shared by every
        /// instance.
        /// </summary>
        private static readonly Lazy<string> VersionNumber = new Lazy<string>(() =>
            System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion);

        public HttpRequestBuilder(IRequestBuilderParams builderParams)
        {
            _requestBuilderParams = builderParams;
        }
        
        public async Task<HttpWebRequest> BuildHttpWebRequest(string signingKey, string xOrgId, string xCompanyId, string accessToken, ApiPreviewData previewData)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(previewData.Route);

            if (_requestBuilderParams.WebProxy != null)
            {
                httpWebRequest.Proxy = _requestBuilderParams.WebProxy;
            }

            httpWebRequest.Method = previewData.Method;
            // Redirects are not followed.
            httpWebRequest.AllowAutoRedirect = false;

            // Set when an organisation or company id header is added, which switches the token to
            // the "Bearer " form.
            bool bearerPresent = false;

            if (!string.IsNullOrEmpty(xOrgId))
            {
                httpWebRequest.Headers.Add("X-Organisation-Id", xOrgId);
                bearerPresent = true;
            }
            else if (!string.IsNullOrEmpty(accessToken) && string.IsNullOrEmpty(xCompanyId))
            {
                // With no organisation or company id, the token is sent as given, unprefixed.
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, accessToken);
            }

            if (!string.IsNullOrEmpty(xCompanyId))
            {
                httpWebRequest.Headers.Add("X-Company-Id", xCompanyId);
                bearerPresent = true;
            }

            if(bearerPresent && !string.IsNullOrEmpty(accessToken))
            {
                httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
            }

            // TokenServiceApiBaseAddress must be non-null here, since StartsWith(null) throws
            // ArgumentNullException.
            if (previewData.Route.StartsWith(_requestBuilderParams.TokenServiceApiBaseAddress))
            {
                httpWebRequest.Headers.Add("x-provider", _requestBuilderParams.ProviderHeader);
            }

            if (!string.IsNullOrWhiteSpace(_requestBuilderParams.ApiKey))
            {
                httpWebRequest.Headers.Add("x-api-key", _requestBuilderParams.ApiKey);
            }

            var body = previewData.Body;
            if (_requestBuilderParams.AuthenticationHandler != null && signingKey != null)
            {
                var route = previewData.Route;
                // The signature is computed over a copy of the route in which an http URL with an
                // explicit port has its host replaced by localhost. The request itself is created
                // from the unchanged route.
                route = Regex.Replace(route, @"http:\/\/[^:]*:", "http://localhost:");

                // The handler's return value replaces the body that is written below.
                body = _requestBuilderParams.AuthenticationHandler.PrepareRequest(httpWebRequest.Headers, signingKey, route, previewData.Method, body);
            }

            if (string.IsNullOrEmpty(body))
            {
                httpWebRequest.ContentLength = 0;
            }

            // This is only added when it is absent, so a handler that set x-application keeps its
            // value.
            if (string.IsNullOrEmpty(httpWebRequest.Headers.Get("x-application")))
            {
                httpWebRequest.Headers.Add("x-application", _requestBuilderParams.ProductHeader);
            }

            // A body of whitespace only gets neither a zero content length nor a write.
            if (!string.IsNullOrWhiteSpace(body))
            {
                httpWebRequest.ContentType = "application/json";
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    await streamWriter.WriteAsync(body);
                    await streamWriter.FlushAsync();
                    streamWriter.Close();
                }
            }

            httpWebRequest.Headers.Add("X-Common-Component-Version", VersionNumber.Value);

            return httpWebRequest;
        }
    }
}
