using System.Collections.Generic;
using Common.Services;
using Common.Services.Interfaces.CloudId;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    /// <summary>
    /// The base status command.
    /// </summary>
    internal abstract class BaseStatusCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _request id.
        /// </summary>
        protected string _requestId;

        /// <summary>
        /// The provider field.
        /// </summary>
        private string _provider;

        /// <summary>
        /// Gets or sets the provider.
        /// </summary>
        public string Provider
        {
            get => this._provider;
            set => this._provider = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseStatusCommand"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="token">The token.</param>
        /// <param name="dto">The dto.</param>
        /// <param name="baseUrl">The base url.</param>
        /// <param name="profiler">The profiler.</param>
        /// <param name="persist">The persist.</param>
        protected BaseStatusCommand(SDK.API.Interfaces.IValidationCollection log, SDK.CrossCutting.IToken token, DriveInfoDTO dto, string baseUrl, IProfiler profiler, PensionProvidersRepository persist)
            : base(log, token, dto.AccessToken, dto.DatasetID, baseUrl, profiler, persist)
        {
            // Each HTTP outcome of the status poll goes to the matching abstract handler, so a
            // subclass only fills in what Accepted, OK and error mean for its own request.
            this.OnHTTPResponse(HttpStatus.Accepted, this.AcceptedAction);
            this.OnHTTPResponse(HttpStatus.OK, this.OKAction);
            this.OnHTTPError(this.ErrorAction);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseStatusCommand"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="token">The token.</param>
        /// <param name="dto">The dto.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="baseUrl">The base url.</param>
        /// <param name="profiler">The profiler.</param>
        /// <param name="persist">The persist.</param>
        protected BaseStatusCommand(SDK.API.Interfaces.IValidationCollection log, SDK.CrossCutting.IToken token, DriveInfoDTO dto, string provider, string baseUrl, IProfiler profiler, PensionProvidersRepository persist)
            : this(log, token, dto, baseUrl, profiler, persist)
        {
            // This is set after the chained constructor has run, so the handlers registered there
            // see the provider through the Provider property when they run, not at registration.
            this._provider = provider;
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        public Status Status { get; protected set; }

        /// <summary>
        /// Gets the status description.
        /// </summary>
        public string StatusDescription { get; protected set; }

        /// <summary>
        /// Gets or sets the status url.
        /// </summary>
        public string StatusUrl { get; set; }

        /// <summary>
        /// Gets the files.
        /// </summary>
        public ICollection<FileDownloadDTO> Files { get; protected set; }

        /// <summary>
        /// The acceptedAction.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="attempt">The attempt.</param>
        protected abstract void AcceptedAction(Response response, int attempt);

        /// <summary>
        /// The okAction.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="attempt">The attempt.</param>
        protected abstract void OKAction(Response response, int attempt);

        /// <summary>
        /// The errorAction.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="attempt">The attempt.</param>
        protected abstract void ErrorAction(Response response, int attempt);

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
            // The results of the previous poll are cleared before each call, so Files and
            // StatusDescription never carry over from an earlier attempt when the same command is
            // run again.
            this.StatusDescription = null;
            this.Status = Status.Started;
            this.Files = null;
            // ConstructRequest builds nothing here; the poll is a GET to StatusUrl, which the
            // caller must set before running the command.
            return this.SendRequest(this.StatusUrl, Verb.GET, null);
        }

        /// <summary>
        /// Deletes the request.
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        protected void DeleteRequest(string folder)
        {
            // A request is only deleted once an Accepted response has supplied a request id; with
            // no id there is nothing on the service to remove.
            if (!string.IsNullOrEmpty(this._requestId))
            {
                var delRequest = new DeleteRequestCommand(
                    this._log,
                    this.Token,
                    this._accessToken,
                    this._datasetId,
                    folder,
                    this.Provider,
                    this._requestId,
                    this.Url,
                    this._profiler);

                // The delete runs inline and uses the same log, so any errors it meets are added
                // next to the errors of the status poll.
                delRequest.Execute();
            }
        }
    }
}
