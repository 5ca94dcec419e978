namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using Common.Services;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Persistence;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The export download command.
    /// </summary>
    internal class ExportDownloadCommand : BaseDownloadCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportDownloadCommand"/> class.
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
        /// <param name="persister">
        /// The persister.
        /// </param>
        public ExportDownloadCommand(
            IValidationCollection log, 
            IToken token, 
            DriveInfoDTO dto,
            string provider, 
            string baseUrl, 
            IProfiler profiler,
            PensionProvidersRepository persister) : base(log, token, dto, provider, baseUrl, profiler, persister)
        {
            // Export data is kept only in DownloadedResult; unlike the import, nothing is written
            // to the database.
            this.OnHTTPResponse(HttpStatus.OK, this.OKAction);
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
            this.DownloadedResult = response.Result;
            if (!string.IsNullOrEmpty(response.UnzippedFilename))
            {
                this.RealFileName = response.UnzippedFilename;
            }
        }
    }
}
