using System;
using System.Collections.Generic;

namespace ESSClient.Client
{
    /// <summary>
    /// Settings of one API instance: the client bound to the portal's base address, the headers
    /// sent with every call and an optional access token (sent as a Bearer authorisation).
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Status 400 and above becomes an <see cref="ApiException"/> carrying the body; a call
        /// with no answer (status 0) becomes one carrying the transport's error message.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            var status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.Content}", response.Content);
            }

            if (status == 0)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.ErrorMessage}", response.ErrorMessage);
            }

            return null;
        };

        private static Configuration _default;

        public Configuration(string basePath = "http://localhost")
        {
            DefaultHeader = new Dictionary<string, string>();
            ApiClient = new ApiClient(basePath);
        }

        /// <summary>
        /// The configuration of API instances made without one.
        /// </summary>
        public static Configuration Default
        {
            get { return _default ?? (_default = new Configuration()); }
            set { _default = value; }
        }

        public ApiClient ApiClient { get; set; }

        public IDictionary<string, string> DefaultHeader { get; set; }

        public string AccessToken { get; set; }
    }
}
