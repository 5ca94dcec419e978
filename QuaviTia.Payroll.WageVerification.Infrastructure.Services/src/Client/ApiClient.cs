/*
 * Every API class calls CallAsync, which fills in the path, builds a RestSharp request with the
 * token and JSON body, sends it, asks the caller's exception factory whether the answer is an
 * error, and then parses the body into the requested type. DefaultExceptionFactory is that factory
 * unless a caller replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Sends one operation of the wage verification API: the path with its parameters filled in,
    /// the bearer token and the JSON body. Bodies are written with camel-case names, enums by
    /// name, and without the values left null.
    /// </summary>
    internal static class ApiClient
    {
        /// <summary>
        /// Used for both writing bodies and parsing answers. FFFFFFF writes the fraction only as
        /// far as it has non-zero digits, and K adds Z for UTC times, an offset for local ones and
        /// nothing for unspecified ones.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            Converters = new List<JsonConverter> { new StringEnumConverter() },
            DateFormatString = "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFK"
        };

        internal static async Task<ApiResponse<T>> CallAsync<T>(IApiAccessor api, string operation, Method method, string path,
            IDictionary<string, string> pathParameters, object body = null)
        {
            foreach (var parameter in pathParameters)
            {
                // The check runs before any request is built, so a null value costs no network
                // call.
                if (parameter.Value == null)
                {
                    throw new ApiException(400, $"Missing required parameter '{parameter.Key}' when calling {operation}");
                }

                // Escaping keeps each value inside its own path segment.
                path = path.Replace("{" + parameter.Key + "}", Uri.EscapeDataString(parameter.Value));
            }

            // A new client is created for each call from the accessor's base path.
            var client = new RestClient(api.GetBasePath());
            var request = new RestRequest(path, method);
            request.AddHeader("Accept", "application/json");
            // With no token the request goes out without an Authorization header.
            if (!string.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                request.AddHeader("Authorization", "Bearer " + api.Configuration.AccessToken);
            }

            if (body != null)
            {
                request.AddParameter("application/json", JsonConvert.SerializeObject(body, SerializerSettings), ParameterType.RequestBody);
            }

            var response = await client.ExecuteAsync(request);

            // With no factory nothing is checked, and any status returns normally.
            var exception = api.ExceptionFactory?.Invoke(operation, response);
            if (exception != null)
            {
                throw exception;
            }

            // Results typed as object skip parsing, so Data is null; an empty body also gives
            // default(T), which is null for reference types.
            var data = typeof(T) == typeof(object) || string.IsNullOrEmpty(response.Content)
                ? default(T)
                : JsonConvert.DeserializeObject<T>(response.Content, SerializerSettings);

            // Headers sharing a name keep only the first value.
            return new ApiResponse<T>((int)response.StatusCode,
                response.Headers.GroupBy(h => h.Name).ToDictionary(h => h.Key, h => h.First().Value?.ToString()),
                data);
        }

        /// <summary>
        /// An answer with an error status, or none at all, becomes an <see cref="ApiException"/>.
        /// </summary>
        internal static Exception DefaultExceptionFactory(string methodName, IRestResponse response)
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.Content}", response.Content);
            }

            // RestSharp reports status 0 when no answer arrived, such as on a connection failure;
            // ErrorMessage then holds the reason.
            if (status == 0)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.ErrorMessage}", response.ErrorMessage);
            }

            // Statuses from 1 to 399 count as success.
            return null;
        }
    }
}
