namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using System.IO.Compression;
    using Common.Services;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Persistence;
    using SDK.CrossCutting;

    /// <summary>
    /// The import status command.
    /// </summary>
    internal class ImportStatusCommand : BaseStatusCommand
    {
        /// <summary>
        /// The _folder.
        /// </summary>
        private readonly string _folder;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportStatusCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">
        /// The token.
        /// </param>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <param name="baseUrl">
        /// The base url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        /// <param name="persist">
        /// The persist.
        /// </param>
        public ImportStatusCommand(
             SDK.API.Interfaces.IValidationCollection log, 
            SDK.CrossCutting.IToken token, 
            DriveInfoDTO dto,
            string provider,
            string baseUrl,
                      IProfiler profiler,
                      PensionProvidersRepository persist)
            : base(log, token, dto, provider, baseUrl, profiler, persist)
        {
            this._folder = dto.DriveFolder;
        }

        /// <summary>
        /// Gets the polling time.
        /// </summary>
        public int PollingTime { get; private set; }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
        }

        /// <summary>
        /// The acceptedAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The _attempt.
        /// </param>
        protected override void AcceptedAction(Response response, int attempt)
        {
            var json = Convert.FromJson<StatusAcceptedResponse>(response.Result, false);
            var trackingContent = json.trackingContent;
            // When the response has no tracking content, the last known polling interval is kept,
            // so the caller never gets back zero after an earlier value.
            this.PollingTime = trackingContent?.pollingMillis ?? this.PollingTime;
            if (trackingContent != null)
            {
                // A progress of "0" is shown as a placeholder text instead of the raw value.
                if (trackingContent.progress == "0")
                {
                    this.StatusDescription = "TODO";
                }
                else
                {
                    this.StatusDescription = trackingContent.progress;
                }
            }

            // The request id is kept so that a later error can delete this request through
            // DeleteRequest.
            this._requestId = json.requestId;
            this.Status = Status.Started;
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
        protected override void OKAction(Response response, int attempt)
        {
            var json = Convert.FromJson<StatusOkResponse>(response.Result, false);

            this.Status = Status.Completed;

            // Files may be null if the OK body has no files list.
            this.Files = json.files;
        }

        /// <summary>
        /// The errorAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The _attempt.
        /// </param>
        protected override void ErrorAction(Response response, int attempt)
        {
            this.Status = Status.Error;

            // On error the request is removed from the drive folder given in the DTO when the
            // command was built.
            this.DeleteRequest(this._folder);
        }
    }
}
