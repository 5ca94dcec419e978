using Common.Services;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Persistence;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using System;
using Convert = Common.Services.Convert;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using PensionProviders.AppServices.Providers;

    /// <summary>
    /// The export status command.
    /// </summary>
    internal class ExportStatusCommand : BaseStatusCommand
    {
        private ExportEvent _event;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportStatusCommand"/> class.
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
        /// <param name="persist">
        /// The persist.
        /// </param>
        public ExportStatusCommand(
             IValidationCollection log,
           IToken token,
          DriveInfoDTO dto,
            string baseUrl, 
            IProfiler profiler,
            PensionProvidersRepository persist)
            : base(log, token, dto, baseUrl, profiler, persist)
        {
        }

        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        public ExportEvent Event
        {
            get => this._event;
            set
            {
                this._event = value;
                // Setting Event also sets Provider, so a null event throws here, and Event must be
                // set before a failed poll calls DeleteRequest.
                this.Provider = value.Provider;
            }
        }

        /// <summary>
        /// The acceptedAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The attempt.
        /// </param>
        protected override void AcceptedAction(Response response, int attempt)
        {
            var json = Convert.FromJson<StatusAcceptedResponse>(response.Result, false);
            // Unlike the import, the polling interval is not read here.
            var trackingContent = json.trackingContent;
            if (trackingContent != null)
            {
                if (trackingContent.progress == "0")
                {
                    this.StatusDescription = "TODO";
                }
                else
                {
                    this.StatusDescription = trackingContent.progress;
                }
            }

            this._requestId = json.requestId;
            // The event row is saved with the Accepted body and status before Status is set, so
            // the database keeps the latest response from the service.
            this.UpdateEventStatus(this.Event, json, response.status);
            this.Status = Status.Started;
        }

        /// <summary>
        /// The okAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The attempt.
        /// </param>
        protected override void OKAction(Response response, int attempt)
        {
            var json = Convert.FromJson<StatusOkResponse>(response.Result, false);

            this.UpdateEventStatus(this.Event, json, response.status);
            this.Status = Status.Completed;

            this.Files = json.files;
        }

        /// <summary>
        /// The errorAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">
        /// The attempt.
        /// </param>
        protected override void ErrorAction(Response response,int attempt)
        {
            var json = Convert.FromJson<ErrorInfo>(response.Result, false);
            // On error the event stores the ErrorInfo body, not a status response.
            this.UpdateEventStatus(this.Event, json, response.status);
            this.Status = Status.Error;

            // The request is deleted from the event's own folder, not from the folder in the DTO.
            this.DeleteRequest(this.Event.Folder);
        }

        /// <summary>
        /// Updates Event Status in DB
        /// </summary>
        /// <typeparam name="T">
        /// Data type to keep.
        /// </typeparam>
        /// <param name="request">
        /// The DownloadedData DB row
        /// </param>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="status">
        /// The status.
        /// </param>
        private void UpdateEventStatus<T>(ExportEvent request, T response, HttpStatus status) where T : class, new()
        {
            request.Status = status;
            request.Instance = response;
            request.LastUpdated = DateTime.Now;
            // AddOrUpdate overwrites the same event row on every poll, so only the last response
            // is kept.
            this.Persister.Repository.AddOrUpdate(request);
        }
    }

}
