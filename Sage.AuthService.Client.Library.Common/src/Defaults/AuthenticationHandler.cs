/*
 * Signs outgoing requests with an HMAC-SHA1 signature over a normalised request string and records
 * the result as x-nonce and x-signature headers. PrepareRequest is the entry point: it calls Sign
 * only when a signing key is given and returns the body unchanged. Sign gathers the body and query
 * parameters, reduces the route to its path, builds the base string and passes it to GenerateHMAC.
 * OnUnauthenticated and OnUnauthorised do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common.Defaults
{
    [Serializable]
    public class AuthenticationHandler : IAuthenticationHandler
    {
        private readonly ILogger _logger;
        
        /// <summary>
        /// The logger must be non-null, because PrepareRequest and Sign log on every call.
        /// </summary>
        public AuthenticationHandler(ILogger logger)
        {
            _logger = logger;
        }

        public void OnUnauthenticated()
        {
        }

        public void OnUnauthorised()
        {
        }

        public string PrepareRequest(WebHeaderCollection headers, string signingKey, string route, string method,
            string body = null)
        {
            _logger.LogInformation("Preparing request");

            if (signingKey != null)
            {
                Sign(headers, signingKey, route, method, body);
            }
            else
            {
                _logger.LogWarning("Skipped signing, signingKey is null");
            }

            // The body goes back exactly as given; signing only adds headers.
            return body;
        }

        private void Sign(WebHeaderCollection headers, string signingKey, string route, string method,
            string body = null)
        {
            _logger.LogInformation("Generating signature");

            try
            {
                // A fresh lower-case GUID per request is part of the signed string and is also
                // sent as x-nonce, so the receiver can rebuild the same string.
                var nonce = Guid.NewGuid().ToString().ToLowerInvariant();

                var parameterList = new List<KeyValuePair<string, string>>();

                if (!string.IsNullOrEmpty(body))
                {
                    // The body is signed as Base64 of its UTF-8 bytes, percent-encoded, under the
                    // parameter name "body", and is sorted together with the query parameters.
                    var base64Body = Convert.ToBase64String(Encoding.UTF8.GetBytes(body));
                    parameterList.Add(new KeyValuePair<string, string>("body", EncodeURIComponentRfc3986(base64Body)));
                }

                var tempUri = new Uri(route);
                // ParseQueryString decodes keys and values, and each is re-escaped below. This way
                // the signature uses one encoding, however the caller encoded the URL.
                var queryKeyValues = System.Web.HttpUtility.ParseQueryString(tempUri.Query);
                if (queryKeyValues == null) throw new NullReferenceException("Invalid query");
                for (var index = 0; index < queryKeyValues.Count; index++)
                {
                    var key = EncodeURIComponentRfc3986(queryKeyValues.GetKey(index));
                    var value = EncodeURIComponentRfc3986(queryKeyValues.Get(index));
                    parameterList.Add(new KeyValuePair<string, string>(key, value));
                }

                // This drops the query and fragment, leaving scheme, authority and path.
                route = tempUri.GetLeftPart(UriPartial.Path);
                // Parameters are sorted by key alone, using ordinal comparison, so "B" sorts
                // before "a".
                parameterList.Sort(delegate(KeyValuePair<string, string> first, KeyValuePair<string, string> second)
                {
                    return string.Compare(first.Key, second.Key, StringComparison.Ordinal);
                });
                var normalisedParameterString = string.Join("&",
                    parameterList.Select(pair => pair.Key + "=" + pair.Value).ToArray());
                var normalisedRequestString = $"{method.ToUpper()}&{EncodeURIComponentRfc3986(route.ToLower())}&{EncodeURIComponentRfc3986(normalisedParameterString)}&{EncodeURIComponentRfc3986(nonce)}";

                headers.Add("x-nonce", nonce);
                // The HMAC key is the signing key with "&null" appended.
                headers.Add("x-signature", GenerateHMAC(signingKey + "&null", normalisedRequestString));
                _logger.LogInformation("Request signed successfully");
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception signing request");
                // Rethrows after logging, so a bad route such as a relative URI still fails the
                // request.
                throw;
            }
        }

        private string EncodeURIComponentRfc3986(string input)
        {
            return Uri.EscapeDataString(input);
        }

        private string GenerateHMAC(string signingKey, string baseString)
        {
            // ASCII is enough for the base string because its variable parts are percent-encoded.
            var encoding = new ASCIIEncoding();

            var key = encoding.GetBytes(signingKey);
            var hashMessage = encoding.GetBytes(baseString);

            var hash = new System.Security.Cryptography.HMACSHA1(key);
            var x = hash.ComputeHash(hashMessage);

            return Convert.ToBase64String(x);
        }
    }

}
