/*
 * Turns the parameter collections that ApiCall gathers into a RestSharp RestRequest, executes it
 * on the held RestClient, and converts values in both directions. ParameterToString and
 * ParameterToKeyValuePairs shape values for paths, headers and queries. Serialize and Deserialize
 * move bodies to and from JSON with one shared settings object. The Select methods and IsJsonMime
 * choose the Accept and Content-Type values. CallApi and CallApiAsync differ only in how they
 * execute the same prepared request, and both hand back the raw RestSharp response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;

namespace ESSClient.Client
{
    /// <summary>
    /// Sends the API classes' calls through RestSharp: fills the path's {name} segments, adds the
    /// query, header, form and file parameters, writes the body as JSON and reads JSON answers back
    /// into the models.
    /// </summary>
    public class ApiClient
    {
        /// <summary>
        /// Shared by Serialize and Deserialize; lets Json.NET create models whose parameterless
        /// constructor is not public.
        /// </summary>
        private readonly JsonSerializerSettings _serializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
        };

        public ApiClient(string basePath = "http://localhost")
        {
            if (string.IsNullOrEmpty(basePath))
            {
                throw new ArgumentException("basePath cannot be empty");
            }

            RestClient = new RestClient(basePath);
        }

        public RestClient RestClient { get; set; }

        private RestRequest PrepareRequest(string path, Method method, List<KeyValuePair<string, string>> queryParams, object postBody,
            Dictionary<string, string> headerParams, Dictionary<string, string> formParams, Dictionary<string, FileParameter> fileParams,
            Dictionary<string, string> pathParams, string contentType)
        {
            var request = new RestRequest(path, method);

            foreach (var param in pathParams)
            {
                // Each UrlSegment replaces the matching {name} in the path, e.g. companyId "abc"
                // turns /core/companies/{companyId}/subscription into
                // /core/companies/abc/subscription.
                request.AddParameter(param.Key, param.Value, ParameterType.UrlSegment);
            }

            foreach (var param in headerParams)
            {
                request.AddHeader(param.Key, param.Value);
            }

            foreach (var param in queryParams)
            {
                // Added in list order, so a "multi" list appears as repeated keys in the query
                // string.
                request.AddQueryParameter(param.Key, param.Value);
            }

            foreach (var param in formParams)
            {
                // Form values use RestSharp's default GetOrPost parameter type.
                request.AddParameter(param.Key, param.Value);
            }

            foreach (var param in fileParams)
            {
                request.Files.Add(param.Value);
            }

            if (postBody != null)
            {
                // A string body is sent as it stands and any other object is serialised to JSON,
                // so ready-made JSON text is not encoded twice.
                var body = postBody as string ?? Serialize(postBody);
                // The content type is used as the body parameter's name, which RestSharp sends as
                // Content-Type; an empty one falls back to application/json.
                request.AddParameter(string.IsNullOrEmpty(contentType) ? "application/json" : contentType, body, ParameterType.RequestBody);
            }

            return request;
        }

        public object CallApi(string path, Method method, List<KeyValuePair<string, string>> queryParams, object postBody,
            Dictionary<string, string> headerParams, Dictionary<string, string> formParams, Dictionary<string, FileParameter> fileParams,
            Dictionary<string, string> pathParams, string contentType)
        {
            var request = PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            // Blocking; RestSharp reports transport failures inside the returned response instead
            // of throwing here.
            return RestClient.Execute(request);
        }

        public async Task<object> CallApiAsync(string path, Method method, List<KeyValuePair<string, string>> queryParams, object postBody,
            Dictionary<string, string> headerParams, Dictionary<string, string> formParams, Dictionary<string, FileParameter> fileParams,
            Dictionary<string, string> pathParams, string contentType)
        {
            var request = PrepareRequest(path, method, queryParams, postBody, headerParams, formParams, fileParams, pathParams, contentType);
            // Executes the same prepared request asynchronously, passing the method explicitly.
            return await RestClient.ExecuteAsync(request, method);
        }

        /// <summary>
        /// Dates as ISO 8601, lists as comma-separated items, anything else (ids among them) as
        /// its text.
        /// </summary>
        public string ParameterToString(object obj)
        {
            if (obj is DateTime dateTime)
            {
                // The round-trip format keeps fractions of a second and the offset or kind, and
                // the invariant culture keeps the text independent of the machine's locale.
                return dateTime.ToString("o", CultureInfo.InvariantCulture);
            }

            if (obj is DateTimeOffset dateTimeOffset)
            {
                return dateTimeOffset.ToString("o", CultureInfo.InvariantCulture);
            }

            if (obj is bool flag)
            {
                // Lowercase, whereas Convert.ToString would give "True".
                return flag ? "true" : "false";
            }

            // Strings are excluded because they are IEnumerable of char; other lists are joined
            // recursively, e.g. {1, 2, 3} gives "1,2,3".
            if (obj is IEnumerable items && !(obj is string))
            {
                return string.Join(",", items.Cast<object>().Select(ParameterToString));
            }

            // Numbers format with invariant culture, e.g. 1.5 gives "1.5" on any locale.
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One pair for the value, or one per item of a list when the collection format is
        /// "multi".
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> ParameterToKeyValuePairs(string collectionFormat, string name, object value)
        {
            var parameters = new List<KeyValuePair<string, string>>();

            // Any format but "multi", including the empty one ApiCall passes, yields one pair:
            // list {a, b} under ids gives ids=a,b; with "multi" it gives ids=a and ids=b.
            if (value is IEnumerable items && !(value is string) && collectionFormat == "multi")
            {
                foreach (var item in items)
                {
                    parameters.Add(new KeyValuePair<string, string>(name, ParameterToString(item)));
                }
            }
            else
            {
                parameters.Add(new KeyValuePair<string, string>(name, ParameterToString(value)));
            }

            return parameters;
        }

        public string Serialize(object obj)
        {
            // Null serialises to null, but PrepareRequest never asks for it because it skips a
            // null body.
            return obj != null ? JsonConvert.SerializeObject(obj, _serializerSettings) : null;
        }

        /// <summary>
        /// Reads the body into the type asked for; an empty body gives null.
        /// </summary>
        public object Deserialize(IRestResponse response, Type type)
        {
            // byte[] and string skip JSON entirely and return the raw body, even when it is empty.
            if (type == typeof(byte[]))
            {
                return response.RawBytes;
            }

            if (type == typeof(string))
            {
                return response.Content;
            }

            // Object requests never parse the body, and whitespace-only content yields null
            // instead of a JSON error.
            if (string.IsNullOrWhiteSpace(response.Content) || type == typeof(object))
            {
                return null;
            }

            // Malformed JSON throws Json.NET's exception here, after the exception factory has
            // already let the response through.
            return JsonConvert.DeserializeObject(response.Content, type, _serializerSettings);
        }

        /// <summary>
        /// JSON when offered, else the first content type; null when there is none.
        /// </summary>
        public string SelectHeaderContentType(string[] contentTypes)
        {
            // An empty list yields application/json, not null.
            if (contentTypes.Length == 0)
            {
                return "application/json";
            }

            // A JSON-like type anywhere in the list wins, e.g. {"text/plain",
            // "application/problem+json"} gives the second; otherwise the first entry is used.
            return contentTypes.FirstOrDefault(IsJsonMime) ?? contentTypes[0];
        }

        public string SelectHeaderAccept(string[] accepts)
        {
            if (accepts.Length == 0)
            {
                return null;
            }

            // A case-insensitive match reduces Accept to plain application/json; otherwise all the
            // types are joined, e.g. {"text/plain", "application/xml"} gives
            // "text/plain,application/xml".
            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
            {
                return "application/json";
            }

            return string.Join(",", accepts);
        }

        public static bool IsJsonMime(string mime)
        {
            // Also matches types with parameters, such as "application/json; charset=utf-8", and
            // +json suffixes such as "application/vnd.api+json"; null or empty gives false.
            return !string.IsNullOrEmpty(mime) && (mime.StartsWith("application/json", StringComparison.OrdinalIgnoreCase) || mime.EndsWith("+json", StringComparison.OrdinalIgnoreCase));
        }
    }
}
