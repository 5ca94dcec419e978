using System.Collections.Generic;
using Common.Services;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Providers.Uris;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace PensionProviders.AppServices.Providers.Request_Commands
{
    /// <summary>
    /// The registration command.
    /// </summary>
    internal class RegistrationCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// The _request.
        /// </summary>
        private readonly RegistrationDTO _request;

        /// <summary>
        /// Gets or sets the token id.
        /// </summary>
        public string TokenId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationCommand"/> class.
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
        public RegistrationCommand(
            IValidationCollection log,
           IToken token,
            RegistrationDTO dto,
            string baseUrl, 
            IProfiler profiler)
            : base(log, token, dto.AccessToken, dto.DatasetID, baseUrl, profiler)
        {
            this._request = dto;
            // OK and Accepted are both handled the same way, because either one returns a
            // registration token.
            var completedAction = new System.Action<Response, int>(this.OKAcceptedAction);
                            this.OnHTTPResponse(HttpStatus.OK, completedAction);
                this.OnHTTPResponse(HttpStatus.Accepted, completedAction);
        }

        /// <summary>
        /// The constructRequest.
        /// </summary>
        protected override void ConstructRequest()
        {
                this._uri = new RegistrationRequestUri
            {
                url = this.Url
            };
            var request = new RegistrationRequest
            {
                accountNumber = this._request.AccountNumber,
                serialNumber = this._request.SerialNumber,
                product = "sage.50.payroll",
                version = "21.0.0.0",
                newDatasets = new List<RegistrationRequest.Dataset>
                {
                    new RegistrationRequest.Dataset
                    {
                        // Only the current dataset is registered, under the company name from the
                        // token.
                        uuid = this._datasetId,
                        name = this.Token.Company.Name
                    }
                }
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
        /// The okAcceptedAction.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <param name="attempt">The attempt.</param>
        protected void OKAcceptedAction(Response response, int attempt)
        {
            var registration = Convert.FromJson<RegistrationResponse>(response.Result, false);
            // TokenId is taken before validation, so it is set even if the log then records errors
            // from the response.
            this.TokenId = registration.tokenId;
            Validate.Response(registration, this._log);
        }
    }
}
