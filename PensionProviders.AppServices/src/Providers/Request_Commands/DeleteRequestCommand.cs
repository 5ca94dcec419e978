namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using PensionProviders.AppServices.Providers.Uris;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The delete request command.
    /// </summary>
    internal class DeleteRequestCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _provider.
        /// </summary>
        private readonly string _provider;

        /// <summary>
        /// The _request id.
        /// </summary>
        private readonly string _requestId;

        /// <summary>
        /// The _folder.
        /// </summary>
        private readonly string _folder;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteRequestCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">
        /// The token.
        /// </param>
        /// <param name="accessToken">The access Token.</param>
        /// <param name="datasetId">The dataset identifier</param>
        /// <param name="driveFolder">
        /// The drive folder.
        /// </param>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <param name="requestId">
        /// The request id.
        /// </param>
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public DeleteRequestCommand(
           IValidationCollection log,
         IToken token,
         string accessToken,
         string datasetId,
            string driveFolder,
            string provider,
            string requestId,
            string url, 
            IProfiler profiler)
            : base(log, token, accessToken, datasetId, url, profiler)
        {
            this._provider = provider;
            this._requestId = requestId;
            this._folder = driveFolder;
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            // The delete is aimed at one request id, for one provider and one drive folder, within
            // the dataset.
            this._uri = new delete
            {
                url = this.Url,
                datasetId = this._datasetId,
                provider = this._provider,
                folderPath = this._folder,
                requestId = this._requestId
            };
        }

        /// <summary>
        /// The callRequest.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            // The delete is sent with the dataset access token, unlike the provider list, which is
            // sent without one.
            return new RequestHandler(this._profiler).SendRequest(this._accessToken, this._uri, Verb.DELETE, null);
        }
    }
}
