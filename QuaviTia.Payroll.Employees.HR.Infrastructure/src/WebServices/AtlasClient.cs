/*
 * Subclasses set BaseUrl and the token, then call SendAsync with a path made by BuildPath, a
 * query, headers and a body. SendCoreAsync builds the URL, sends one request on the shared
 * HttpClient and either returns the status, headers and body text or throws. Both SendAsync
 * overloads share it; only the generic one deserializes the body as T. The token, base address and
 * serializer options are instance state used by every call, so SetToken affects all later requests
 * on that client.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// What the clients of the online services share: the service's base address, the user's
    /// bearer token, and one request path that sends the operation's JSON body with its headers and
    /// query, and reads back the status, headers and JSON body. A status outside 2xx is thrown as an
    /// ApiException carrying the service's answer; 202 with Retry-After (the service is still
    /// distributing the change) as a DistributionApiException, which the callers retry.
    /// </summary>
    public abstract class AtlasClient : IAtlasClient
    {
        protected readonly HttpClient _httpClient;
        protected readonly ILogger _logger;
        protected string _baseUrl;
        /// <summary>
        /// Holds either a raw token or one already prefixed with Bearer; SendCoreAsync adds the
        /// prefix when it is missing.
        /// </summary>
        private string _token;

        protected AtlasClient(ILogger logger, HttpClient httpClient)
        {
            _logger = logger;
            // A missing HttpClient fails at construction rather than at the first send; the logger
            // may be null, since logging uses a null-conditional call.
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public string BaseUrl
        {
            get => _baseUrl;
            set
            {
                _baseUrl = value;
                if (!string.IsNullOrEmpty(_baseUrl) && !_baseUrl.EndsWith("/"))
                {
                    _baseUrl += '/';
                }
            }
        }

        /// <summary>
        /// Default System.Text.Json options, used both for request bodies and for reading replies;
        /// with these defaults property names are matched case-sensitively when reading.
        /// </summary>
        protected JsonSerializerOptions JsonSerializerSettings { get; } = new JsonSerializerOptions();

        public void SetToken(string token)
        {
            _token = token;
        }

        /// <summary>
        /// Formats query values without regard to the machine's locale, so 1.5 stays 1.5 rather
        /// than 1,5, and dates use the round-trip o format.
        /// </summary>
        protected static string ConvertToString(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                case bool b:
                    return b ? "true" : "false";
                // DateTimeOffset and DateTime are tested before IFormattable because both
                // implement it and would otherwise be formatted without the o pattern.
                case DateTimeOffset dto:
                    return dto.ToString("o", CultureInfo.InvariantCulture);
                case DateTime dt:
                    return dt.ToString("o", CultureInfo.InvariantCulture);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Joins alternating literal segments and values, escaping only the values:
        /// BuildPath("v1/businesses/", "a b/c", "/address") gives v1/businesses/a%20b%2Fc/address.
        /// A single part is returned unescaped.
        /// </summary>
        protected static string BuildPath(params string[] parts)
        {
            var path = new StringBuilder();
            for (int i = 0; i < parts.Length; i++)
            {
                // The literal parts of the path sit at even positions, the values between them.
                path.Append(i % 2 == 0 ? parts[i] : Uri.EscapeDataString(parts[i]));
            }

            return path.ToString();
        }

        protected async Task<ClientResponse> SendAsync(string method, string path, IDictionary<string, object> query, IDictionary<string, string> headers, object body, CancellationToken cancellationToken)
        {
            // The body text is read and dropped here; a status outside 2xx still throws.
            var (status, responseHeaders, _) = await SendCoreAsync(method, path, query, headers, body, cancellationToken).ConfigureAwait(false);
            return new ClientResponse(status, responseHeaders);
        }

        protected async Task<ClientResponse<T>> SendAsync<T>(string method, string path, IDictionary<string, object> query, IDictionary<string, string> headers, object body, CancellationToken cancellationToken)
        {
            var (status, responseHeaders, text) = await SendCoreAsync(method, path, query, headers, body, cancellationToken).ConfigureAwait(false);
            T result = default(T);
            // An empty or whitespace body leaves the result as default(T), e.g. null for a class,
            // instead of failing.
            if (!string.IsNullOrWhiteSpace(text))
            {
                try
                {
                    result = JsonSerializer.Deserialize<T>(text, JsonSerializerSettings);
                }
                catch (JsonException exception)
                {
                    // A body that is not valid JSON for T becomes an ApiException carrying the
                    // status, text and headers, with the JsonException as inner exception.
                    throw new ApiException("Could not deserialize the response body string as " + typeof(T).FullName + ".", status, text, responseHeaders, exception);
                }
            }

            return new ClientResponse<T>(status, responseHeaders, result);
        }

        private async Task<(int, IReadOnlyDictionary<string, IEnumerable<string>>, string)> SendCoreAsync(string method, string path, IDictionary<string, object> query, IDictionary<string, string> headers, object body, CancellationToken cancellationToken)
        {
            // The request message is disposed when this method returns, after the response has
            // been fully read.
            using (var request = new HttpRequestMessage(new HttpMethod(method), BuildUrl(path, query)))
            {
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));
                if (!string.IsNullOrEmpty(_token))
                {
                    // A token that already starts with Bearer, in any case, is sent as it is;
                    // otherwise it is prefixed, so abc becomes Bearer abc.
                    request.Headers.TryAddWithoutValidation("Authorization", _token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? _token : "Bearer " + _token);
                }

                if (headers != null)
                {
                    foreach (var header in headers)
                    {
                        if (header.Value == null)
                        {
                            // A null header value throws ArgumentNullException named after the
                            // header, before anything is sent.
                            throw new ArgumentNullException(header.Key);
                        }

                        // Caller headers replace any header of the same name set above, so an
                        // Authorization entry here overrides the stored token.
                        request.Headers.Remove(header.Key);
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                if (body != null)
                {
                    // The body is serialized by its runtime type, so properties declared on
                    // derived types are included.
                    var content = new ByteArrayContent(JsonSerializer.SerializeToUtf8Bytes(body, body.GetType(), JsonSerializerSettings));
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                    request.Content = content;
                }

                // ResponseContentRead buffers the whole body before the call completes, so reading
                // the text below does not touch the network again.
                using (var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken).ConfigureAwait(false))
                {
                    // Names are compared case-insensitively, so Retry-After is found whatever case
                    // the server uses; a content header overwrites a response header of the same
                    // name.
                    var responseHeaders = new Dictionary<string, IEnumerable<string>>(StringComparer.OrdinalIgnoreCase);
                    foreach (var item in response.Headers)
                    {
                        responseHeaders[item.Key] = item.Value;
                    }

                    if (response.Content?.Headers != null)
                    {
                        foreach (var item in response.Content.Headers)
                        {
                            responseHeaders[item.Key] = item.Value;
                        }
                    }

                    var status = (int)response.StatusCode;
                    var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    // Tested before the 2xx check because 202 is itself a success code; a 202
                    // without Retry-After is returned as an ordinary success.
                    if (status == 202 && responseHeaders.ContainsKey("Retry-After"))
                    {
                        throw new DistributionApiException("The service is still distributing the change.", status, text, responseHeaders,
                            new ClientResponse(status, responseHeaders), null);
                    }

                    if (status < 200 || status >= 300)
                    {
                        _logger?.LogWarning("{Method} {Path} answered {Status}", method, path, status);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, text, responseHeaders, null);
                    }

                    return (status, responseHeaders, text);
                }
            }
        }

        private string BuildUrl(string path, IDictionary<string, object> query)
        {
            var url = new StringBuilder();
            if (!string.IsNullOrEmpty(_baseUrl))
            {
                url.Append(_baseUrl);
            }

            url.Append(path);
            // Entries with null values are left out, and if none remain no question mark is added:
            // page = 2 and filter = null give path?page=2.
            var parameters = query?.Where(p => p.Value != null).ToList();
            if (parameters != null && parameters.Any())
            {
                url.Append('?');
                url.Append(string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(ConvertToString(p.Value)))));
            }

            return url.ToString();
        }
    }
}
