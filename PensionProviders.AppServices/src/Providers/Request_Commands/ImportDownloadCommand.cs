using System;
using Common.Services;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers.Json;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using Convert = Common.Services.Convert;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    /// <summary>
    /// The import download command.
    /// </summary>
    internal class ImportDownloadCommand : BaseDownloadCommand
    {
        /// <summary>
        /// This callback is supplied by the caller and runs after the import has been stored, with
        /// the same log, provider and repository.
        /// </summary>
        private Action<IValidationCollection, string, JsonImport, PensionProvidersRepository> LogUpdateAdditionalDataItems { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportDownloadCommand"/> class.
        /// </summary>
        /// <param name="log">
        /// The log.
        /// </param>
        /// <param name="token">The token.</param>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <param name="baseUrl">
        /// Base URL containing the domain of the API for the system.
        /// </param>
        /// <param name="logUpdateAdditionalDataItems"></param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        /// <param name="persister">
        /// The persister.
        /// </param>
        public ImportDownloadCommand(
            IValidationCollection log, 
            IToken token, 
            DriveInfoDTO dto,
            string provider,
            string baseUrl,
            Action<IValidationCollection,string,JsonImport,PensionProvidersRepository> logUpdateAdditionalDataItems,
            IProfiler profiler,
            PensionProvidersRepository persister) : base(log, token, dto, provider, baseUrl, profiler, persister)
        {
            // OK is registered here; NotFound is already handled by the base class, which retries.
            this.LogUpdateAdditionalDataItems = logUpdateAdditionalDataItems;
            this.OnHTTPResponse(HttpStatus.OK, this.OKAction);
        }

        /// <summary>
        /// The okAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">The attempt.</param>
        protected void OKAction(Response response, int attempt)
        {
            this.DownloadedResult = response.Result;
            // The body is checked for pension schemes first, so only a successful import is
            // stored.
            var downloadedData = this.GetDownloadedData<JsonImport>();

            // only store successful transactions in PP DB
            if (downloadedData?.pensionSchemes != null)
            {
                var request = new DownloadedData
                {
                    Provider = this._provider,
                    DateDownloaded = DateTime.Now
                };
                if (response != null)
                {
                    JsonImport downloadJson = null;
                    if (response?.Result != null)
                    {
                        // The same body is parsed a second time here to get the instance that gets
                        // stored and passed to the callback.
                        downloadJson = Convert.FromJson<JsonImport>(response.Result, false);
                    }
                    // This is stored as an Import operation before the callback runs, so the
                    // callback can find the saved row.
                    this.StoreDownloadedDataToDB(request, downloadJson, RequestOperation.Import);

                    LogUpdateAdditionalDataItems(this._log, this._provider, downloadJson, this.Persister);

                    if (!string.IsNullOrEmpty(response.UnzippedFilename))
                    {
                        // If the service unzipped the download, the real file name replaces the
                        // drive name.
                        this.RealFileName = response.UnzippedFilename;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the downloaded data to db.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="operation">
        /// The operation.
        /// </param>
        /// <typeparam name="T">
        /// Object Type
        /// </typeparam>
        private void StoreDownloadedDataToDB<T>(DownloadedData request, T data, RequestOperation operation) where T : class, new()
        {
            // Provider is assigned again here, so every stored row carries the lower-cased
            // provider from this command.
            request.Instance = data;
            request.Provider = this._provider;
            request.Operation = operation;
            // AddOrUpdate means running the same download again updates the existing row instead
            // of adding a second one.
            this.Persister.Repository.AddOrUpdate(request);
        }
    }
}
