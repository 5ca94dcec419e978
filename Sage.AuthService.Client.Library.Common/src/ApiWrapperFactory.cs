/*
 * The factory stores addresses, key storage, a logger and two mutable header values.
 * CreateApiWrapper bundles these into requester and request-builder parameters, wires a Requester
 * over an HttpRequestBuilder, and then points the wrapper at the auth service address.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using Sage.AuthService.Client.Library.Common.Defaults;
using Sage.AuthService.Client.Library.Common.Interfaces;

namespace Sage.AuthService.Client.Library.Common
{
    /// <summary>
    /// Makes API wrappers for the authentication service and its token service: each wrapper
    /// signs its requests with the key held in the given key storage, and sends the product and
    /// provider headers set on the factory before it was made.
    /// </summary>
    public class ApiWrapperFactory : IApiWrapperFactory
    {
        private readonly string _authServiceApiBaseAddress;
        private readonly string _tokenServiceApiBaseAddress;
        private readonly IKeyStorage _keyStorage;
        private readonly ILogger _logger;
        /// <summary>
        /// Both header fields stay null until their setters run, and a wrapper made before then
        /// gets null headers.
        /// </summary>
        private string _productHeader;
        private string _providerHeader;

        public ApiWrapperFactory(string authServiceApiBaseAddress, string tokenServiceApiBaseAddress, IKeyStorage keyStorage, ILogger logger = null)
        {
            _authServiceApiBaseAddress = authServiceApiBaseAddress;
            _tokenServiceApiBaseAddress = tokenServiceApiBaseAddress;
            _keyStorage = keyStorage;
            // A missing logger becomes NullLogger, so every wrapper, requester and
            // AuthenticationHandler receives a non-null logger.
            _logger = logger ?? NullLogger.Instance;
        }

        public void SetProductHeader(string productHeader)
        {
            _productHeader = productHeader;
        }

        public void SetProviderHeader(string providerHeader)
        {
            _providerHeader = providerHeader;
        }

        public IApiWrapper CreateApiWrapper()
        {
            // Fresh parameter objects on each call mean wrappers made at different times do not
            // share settings.
            var requesterParams = new RequesterParams
            {
                Logger = _logger,
                KeyStorage = KeyStoreContainer.KeyStorage(_keyStorage)
            };
            var builderParams = new RequestBuilderParams
            {
                TokenServiceApiBaseAddress = _tokenServiceApiBaseAddress,
                ProductHeader = _productHeader,
                ProviderHeader = _providerHeader,
                AuthenticationHandler = new AuthenticationHandler(_logger)
            };

            // The same requesterParams and builderParams instances go both to the wrapper and to
            // the Requester and HttpRequestBuilder it uses, so all three see one set of values.
            var wrapper = new ApiWrapper(requesterParams, builderParams, new Requester(requesterParams, new HttpRequestBuilder(builderParams)));
            wrapper.SetAuthServiceApiBaseAddress(_authServiceApiBaseAddress);
            return wrapper;
        }
    }
}
