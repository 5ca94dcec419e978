namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using Common.Services.Uris;
    using PensionProviders.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The delete file command.
    /// </summary>
    internal class DeleteFileCommand : PensionProvidersBaseCommand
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
        /// Initializes a new instance of the <see cref="DeleteFileCommand"/> class.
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
        /// <param name="url">
        /// The url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public DeleteFileCommand(
             IValidationCollection log,
          IToken token,
          DriveInfoDTO dto,
            string url, 
            IProfiler profiler)
            : base(log, token, dto.AccessToken, dto.DatasetID, url, profiler)
        {
            this._driveManager = new DriveManager(profiler);
            this.Folder = dto.DriveFolder;
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            // FileNameForDrive must be set before Execute, because the URI is built from it when
            // the request is constructed.
            this._uri = new file()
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
            // The URI field is declared with a general type, so it is cast back to the file type
            // built in ConstructRequest.
            return this._driveManager.DeleteFile(this._accessToken, this._uri as file);
        }
    }
}
