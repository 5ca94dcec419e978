using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using LanbeLix.Browser.Interfaces;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    /// <summary>
    /// Builds the parameters relevant with a specific page.
    /// </summary>
    public class ParameterBuilder : IParameterBuilder
    {
        private readonly Dictionary<string, string> _parameters;

        /// <summary>
        /// Parameter builder constructor
        /// </summary>
        /// <param name="parameters">A list of parameters indexed by name.</param>
        public ParameterBuilder(Dictionary<string, string> parameters)
        {
            _parameters = parameters;
        }

        /// <summary>
        /// Appends a url with parameters.
        /// </summary>
        /// <param name="url">Base url.</param>
        /// <param name="proxy">Clientproxy for the current page.</param>
        /// <returns>The url with the parameters appended, or the base url if no parameters.</returns>
        public string BuildParametersForURL(string url, IClientProxy proxy)
        {
            // The url is returned unchanged when there is nothing to add or no proxy to read
            // values from.
            if (string.IsNullOrEmpty(url) || proxy == null || _parameters == null || !_parameters.Any())
            {
                return url;
            }
            var uriBefore = new Uri(url);
            var uriKind = uriBefore.IsAbsoluteUri ? UriKind.Absolute : UriKind.Relative;

            // initialise with the querystring if any....
            var urlWithParams = url;
            var queryString = string.Empty;
            if (urlWithParams.Contains("?"))
            {
                // Only the text between the first and second '?' is kept as the query.
                var parts = urlWithParams.Split('?');
                urlWithParams = parts[0];
                queryString = parts.Length > 1 ? parts[1] : string.Empty;
            }
            var parsedParameters = HttpUtility.ParseQueryString(queryString);

            // loop the named parameters and add them to the querystring
            foreach (var kvp in _parameters)
            {
                // Dictionary keys are query names and dictionary values are names looked up on the
                // proxy. A null result leaves any existing value for that key.
                var parametervalue = proxy.GetValue(kvp.Value);
                if (parametervalue != null)
                {
                    parsedParameters[kvp.Key] = parametervalue;
                }
            }
            // The parsed collection prints as an encoded "k=v&k2=v2" string, so proxy values are
            // URL-encoded here.
            var uri = parsedParameters.Count == 0 ? new Uri(urlWithParams, uriKind) : new Uri(String.Format("{0}?{1}", urlWithParams, parsedParameters), uriKind);
            return uri.AbsoluteUri;
        }
    }
}
