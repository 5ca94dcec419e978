using System;
using Common.Services;
using Common.Services.Uris;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Persistence;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using Convert = Common.Services.Convert;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    /// <summary>
    /// The base download command.
    /// </summary>
    internal class BaseDownloadCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _drive manager.
        /// </summary>
        protected readonly DriveManager _driveManager;

        /// <summary>
        /// The _provider.
        /// </summary>
        protected readonly string _provider;

        /// <summary>
        /// The _folder.
        /// </summary>
        protected readonly string _folder;
  
        /// <summary>
        /// Gets or sets the drive file name.
        /// </summary>
        public string DriveFileName { get; set; }

        /// <summary>
        /// Gets or sets the real file name.
        /// </summary>
        public string RealFileName { get; set; }

        /// <summary>
        /// Gets or sets the downloaded result.
        /// </summary>
        public string DownloadedResult { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="log">The logging dialog, or null if logging is unwanted</param>
        /// <param name="token">The remote-callable token for this instance </param>
        /// <param name="dto">The parameters needed to set up this Command</param>
        /// <param name="provider">The chosen Pension Provider</param>
        /// <param name="baseUrl">The base URI for all REST calls </param>
        /// <param name="profiler">The performance profiler</param>
        /// <param name="persister">For persisting and fetching events</param>
        public BaseDownloadCommand(
            IValidationCollection log, 
            IToken token, 
            DriveInfoDTO dto,
            string provider, 
            string baseUrl, 
            IProfiler profiler,
            PensionProvidersRepository persister) : base(log, token, dto.AccessToken, dto.DatasetID, baseUrl, profiler, persister)
        {
            this._driveManager = new DriveManager(profiler);
            // The provider is lower-cased so that stored rows and requests use one form whatever
            // the caller's case; a null provider throws here.
            this._provider = provider.ToLowerInvariant();
            this._folder = dto.DriveFolder;
            // A download can return NotFound before the file exists on the drive, so this case is
            // retried instead of being reported at once.
            this.OnHTTPResponse(HttpStatus.NotFound, this.ActionForNotFoundError);
        }

        /// <summary>
        /// Get downloaded data.
        /// </summary>
        /// <typeparam name="T">
        /// GO response type to parse JSON into.
        /// </typeparam>
        /// <returns>
        /// The <see cref="T"/>.
        /// </returns>
        public T GetDownloadedData<T>() where T : class, new()
        {
            // An empty body gives a new default instance instead of null, so callers can test its
            // members without a null check.
            return string.IsNullOrEmpty(this.DownloadedResult) ? new T() : Convert.FromJson<T>(this.DownloadedResult, false);
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
        }

        /// <summary>
        /// The callRequest.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            return this._driveManager.DownloadFile(
                this._accessToken, 
                new file
                {
                    datasetId = this._datasetId,
                    url = this.Url,
                    filename = this.DriveFileName,
                    folder = this._folder
                });
        }

        /// <summary>
        /// The actionForNotFoundError.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">The attempt.</param>
        protected override void ActionForNotFoundError(Response response, int attempt)
        {
            // The first call is attempt 1, so there are at most NumberOfRetries retries before the
            // errors are logged.
            if (attempt <= RuntimeSettings.Instance.NumberOfRetries)
            {
                System.Threading.Thread.Sleep(this.Timeout);

                // The wait doubles after each try and is capped at MaxWaitTime. For example, with
                // a cap of 8000 the waits 1000, 2000, 4000 and 8000 ms are followed by 8000 again.
                var maxTime = this.Timeout = this.Timeout * 2;
                this.Timeout = maxTime > RuntimeSettings.Instance.MaxWaitTime
                    ? RuntimeSettings.Instance.MaxWaitTime
                    : maxTime;
                // The retry is a recursive call to Execute, so each retry adds a stack frame until
                // a call succeeds or the retries run out.
                this.Execute(attempt + 1);
            }
            else
            {
                this.LogErrors(response);
            }
        }
    }
}
