namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using PensionProviders.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The file status command.
    /// </summary>
    internal class FileStatusCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _drive manager.
        /// </summary>
        private readonly DriveManager _driveManager;

        /// <summary>
        /// Gets or sets the folder.
        /// </summary>
        protected string Folder { get; set; }

        /// <summary>
        /// Gets or sets the file name for drive.
        /// </summary>
        public string FileNameForDrive { get; set; }

        /// <summary>
        /// Gets a value indicating whether IsReady.
        /// </summary>
        public bool IsReady { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FileStatusCommand"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="token">The token.</param>
        /// <param name="dto">The dto.</param>
        /// <param name="url">The url.</param>
        /// <param name="profiler">The profiler.</param>
        public FileStatusCommand(
            IValidationCollection log,
         IToken token,
         DriveInfoDTO dto,
            string url, 
            IProfiler profiler)
            : base(log, token, dto.AccessToken, dto.DatasetID, url, profiler)
        {
            this._driveManager = new DriveManager(profiler);
            this.Folder = dto.DriveFolder;
            // OK means the file is ready and Accepted means it is still being prepared; a caller
            // polls until IsReady turns true.
            this.OnHTTPResponse(HttpStatus.OK, OKAction);
            this.OnHTTPResponse(HttpStatus.Accepted, AcceptedAction);
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            // IsReady is reset before each check, so a failed call or an unexpected status reads
            // as not ready.
            this.IsReady = false;
            this._uri = new Common.Services.Uris.filestatus()
            {
                url = this.Url,
                datasetId = this._datasetId,
                folder = this.Folder,
                filename = this.FileNameForDrive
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
            return this._driveManager.CheckFileStatus(this._accessToken, this._uri as Common.Services.Uris.filestatus);
        }

        /// <summary>
        /// The okAction.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="attempt">The attempt.</param>
        protected void OKAction(Response response, int attempt)
        {
            this.IsReady = true;
        }

        /// <summary>
        /// The acceptedAction.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="attempt">The attempt.</param>
        protected void AcceptedAction(Response response, int attempt)
        {
            this.IsReady = false;
        }
    }
}
