namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using Common.Services.Uris;
    using PensionProviders.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The delete folder command.
    /// </summary>
    internal class DeleteFolderCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _drive manager.
        /// </summary>
        private readonly DriveManager _driveManager;

        /// <summary>
        /// Gets or sets the folder.
        /// </summary>
        public string Folder { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteFolderCommand"/> class.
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
        /// <param name="baseUrl">
        /// The base url.
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public DeleteFolderCommand(
         IValidationCollection log,
     IToken token,
     DriveInfoDTO dto,
            string baseUrl, 
            IProfiler profiler)
            : base(log, token, dto.AccessToken, dto.DatasetID, baseUrl, profiler)
        {
            this._driveManager = new DriveManager(profiler);
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            // Folder is a public setter and is not taken from the DTO; the caller must set it
            // before Execute.
            this._uri = new folder
            {
                url = this.Url,
                datasetId = this._datasetId,
                folderName = this.Folder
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
            // The cast matches the folder URI built in ConstructRequest.
            return this._driveManager.DeleteFolder(this._accessToken, this._uri as folder);
        }
    }
}
