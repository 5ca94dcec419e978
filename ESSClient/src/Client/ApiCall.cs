/*
 * Collects the parts of one HTTP request step by step, then hands them to ApiClient in a single
 * CallApi or CallApiAsync call. The fluent methods record path segments, headers, query pairs and
 * the body, and check required ones as they arrive. Send or SendAsync then adds Accept and any
 * bearer token, sends, and passes the response to Read. Read applies the exception factory, merges
 * headers and deserialises the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;

namespace ESSClient.Client
{
    /// <summary>
    /// One call of an API class, built up the way the generated operations build theirs: a
    /// required path segment, header or body that is null is refused with status 400 before
    /// anything is sent; the configured default headers go first, the caller's authorisation
    /// after them, and a configured access token replaces it with a Bearer value. The API's
    /// exception factory decides which answers throw.
    /// </summary>
    internal class ApiCall
    {
        private readonly IApiAccessor _api;
        private readonly string _operation;
        private readonly Method _method;
        private readonly string _path;
        private readonly Dictionary<string, string> _pathParams = new Dictionary<string, string>();
        private readonly List<KeyValuePair<string, string>> _queryParams = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Starts as a copy of the configuration's default headers, so a caller header with the
        /// same name overwrites the default here without changing Configuration.DefaultHeader.
        /// </summary>
        private readonly Dictionary<string, string> _headerParams;
        private object _body;

        internal ApiCall(IApiAccessor api, string operation, Method method, string path)
        {
            _api = api;
            _operation = operation;
            _method = method;
            _path = path;
            _headerParams = new Dictionary<string, string>(api.Configuration.DefaultHeader);
        }

        private ApiClient Client => _api.Configuration.ApiClient;

        private void Require(object value, string name)
        {
            if (value == null)
            {
                // The message names the API class and operation, e.g.
                // "PersonGroupApi->CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGet".
                throw new ApiException(400, $"Missing required parameter '{name}' when calling {_api.GetType().Name}->{_operation}");
            }
        }

        internal ApiCall Path(string name, object value)
        {
            Require(value, name);
            // A repeated name overwrites the earlier value; ApiClient puts this text in place of
            // the {name} placeholder in the path.
            _pathParams[name] = Client.ParameterToString(value);
            return this;
        }

        internal ApiCall Header(string name, object value)
        {
            Require(value, name);
            _headerParams[name] = Client.ParameterToString(value);
            return this;
        }

        internal ApiCall Query(string name, object value)
        {
            if (value != null)
            {
                // The empty collection format makes a list one comma-joined pair rather than one
                // pair per item.
                _queryParams.AddRange(Client.ParameterToKeyValuePairs("", name, value));
            }

            return this;
        }

        internal ApiCall Body(object body)
        {
            Require(body, "body");
            _body = body;
            return this;
        }

        private void PrepareHeaders()
        {
            _headerParams["Accept"] = Client.SelectHeaderAccept(new[] { "application/json" });
            // Runs at send time after every Header call, so a configured token always replaces the
            // caller's authorization and Accept is always application/json.
            if (!string.IsNullOrEmpty(_api.Configuration.AccessToken))
            {
                _headerParams["Authorization"] = "Bearer " + _api.Configuration.AccessToken;
            }
        }

        private ApiResponse<T> Read<T>(IRestResponse response)
        {
            // A null factory lets every response through, failed ones included.
            var exception = _api.ExceptionFactory?.Invoke(_operation, response);
            if (exception != null)
            {
                throw exception;
            }

            var headers = new Dictionary<string, string>();
            foreach (var header in response.Headers.Where(h => h.Name != null))
            {
                // Repeated header names are joined with commas, e.g. two Set-Cookie values a and b
                // become "a,b".
                headers[header.Name] = headers.TryGetValue(header.Name, out var earlier) ? earlier + "," + header.Value : Convert.ToString(header.Value);
            }

            // For T of Object the body is never parsed and Data is null.
            return new ApiResponse<T>((int)response.StatusCode, headers, (T)Client.Deserialize(response, typeof(T)));
        }

        internal ApiResponse<T> Send<T>()
        {
            PrepareHeaders();
            // Form and file collections are always empty here; the content type resolves to
            // application/json.
            var response = (IRestResponse)Client.CallApi(_path, _method, _queryParams, _body, _headerParams,
                new Dictionary<string, string>(), new Dictionary<string, FileParameter>(), _pathParams, Client.SelectHeaderContentType(new[] { "application/json" }));
            return Read<T>(response);
        }

        internal async Task<ApiResponse<T>> SendAsync<T>()
        {
            PrepareHeaders();
            var response = (IRestResponse)await Client.CallApiAsync(_path, _method, _queryParams, _body, _headerParams,
                new Dictionary<string, string>(), new Dictionary<string, FileParameter>(), _pathParams, Client.SelectHeaderContentType(new[] { "application/json" }));
            return Read<T>(response);
        }
    }
}
