namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using PensionProviders.AppServices.Uris;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The get providers command.
    /// </summary>
    internal class GetProvidersCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetProvidersCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">
        /// The token.
        /// </param>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public GetProvidersCommand(
            IValidationCollection log,
            IToken token,
            string url, IProfiler profiler)
            : base(log, token, null, null, url, profiler)
        {
            // Only OK is handled; with any other status Providers stays null.
            this.OnHTTPResponse(HttpStatus.OK, this.OKAction);
        }

        /// <summary>
        /// Gets the providers.
        /// </summary>
        public SupportedProviders Providers { get; private set; }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            // Providers is reset before each run, so a failed call cannot leave an old list in
            // place.
            this.Providers = null;
            // The providers list comes from the configured service URL, not from the URL passed to
            // the constructor.
            this._uri = new providerinfo() { url = RuntimeSettings.Instance.serviceurl };
        }

        /// <summary>
        /// The callRequest.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            // The request is sent with no access token, so the provider list can be read without
            // signing in.
            return new RequestHandler(this._profiler).SendRequest(null, this._uri, Verb.GET, null);
        }

        /// <summary>
        /// The okAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The _attempt.
        /// </param>
        protected void OKAction(Response response, int attempt)
        {
            this.Providers = Convert.FromJson<SupportedProviders>(response.Result, false);
        }
    }
}
