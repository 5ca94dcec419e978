using System.IO.Compression;
using Common.Services;
using Common.Services.Interfaces;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Uris;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using System;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;
    using Convert = Common.Services.Convert;

    /// <summary>
    /// The import command.
    /// </summary> 
    internal class ImportCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _provider.
        /// </summary>
        private readonly string _provider;

        /// <summary>
        /// The _request type.
        /// </summary>
        private readonly RequestType _requestType;

        /// <summary>
        /// The _watermark date.
        /// </summary>
        private readonly DateTime _watermarkDate;

        /// <summary>
        /// The _folder.
        /// </summary>
        private readonly string _folder;

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        public IResult<RequestStatusDTO> Result { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportCommand"/> class.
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
        /// <param name="requestType">
        /// The request type.
        /// </param>
        /// <param name="baseUrl">
        /// The base URL.
        /// </param>
        /// <param name="watermark">
        /// The watermark
        /// </param>
        /// <param name="profiler">
        /// The profiler.
        /// </param>
        public ImportCommand(
            IValidationCollection log,
            IToken token,
            DriveInfoDTO dto,
            ProviderInfo provider,
             RequestType requestType,
            string baseUrl,
            DateTime watermark, 
            IProfiler profiler) : this(log, token, dto, provider.name, requestType, baseUrl, watermark, profiler)
        {
        }

        /// <summary>
        /// The provider name is lower-cased, like in the download commands; a null name throws.
        /// </summary>
        public ImportCommand(
            IValidationCollection log,
           IToken token,
           DriveInfoDTO dto,
             string provider,
            RequestType requestType,
            string baseUrl,
            DateTime watermark,
            IProfiler profiler)
            : base(log, token, dto.AccessToken, dto.DatasetID, baseUrl, profiler)
        {
            this._provider = provider.ToLowerInvariant();
            this._requestType = requestType;
            this._watermarkDate = watermark;
            this._folder = dto.DriveFolder;
            this.OnHTTPResponse(HttpStatus.OK, this.OKAction);
            this.OnHTTPResponse(HttpStatus.Accepted, this.AcceptedAction);
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
            this._uri = new import()
            {
                url = this.Url,
                datasetId = this._datasetId
            };
            // The watermark date limits which data is imported, and the folder tells the service
            // where in the drive to put its output.
            var request = new ImportExportRequest
            {
                provider = this._provider,
                type = this._requestType,
                date = this._watermarkDate,
                folderName = this._folder,
                Compression = CompressionType.Zip.Description()
            };
            this._body = Convert.ToJson(request, false);
        }

        /// <summary>
        /// The callRequest.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            return new RequestHandler(this._profiler).SendRequest(this._accessToken, this._uri, Verb.PUT, this._body);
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
            // Result must be set by the caller before Execute; only its Data is created here if it
            // is missing.
            if (this.Result.Data == null)
            {
                this.Result.Data = new RequestStatusDTO();
            }
            if (response.Succeeded)
            {
                var okresponse = Convert.FromJson<StatusOkResponse>(response.Result, false);
                // If the OK body cannot be parsed, Data stays empty and Status is not changed.
                if (okresponse != null)
                {
                    this.Result.Data.Status = Status.Completed;
                    this.Result.Data.Files = okresponse.files;
                }
            }
        }

        /// <summary>
        /// The acceptedAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">The attempt.</param>
        protected void AcceptedAction(Response response, int attempt)
        {
            if (this.Result.Data == null)
            {
                this.Result.Data = new RequestStatusDTO();
            }

            var json = Convert.FromJson<StatusAcceptedResponse>(response.Result, false);
            // The status check means the mapping only runs when the call really was Accepted.
            if (json != null && response.status == HttpStatus.Accepted)
            {
                JsonMapper.Map(json, this.Result.Data);
            }
        }
    }
}
