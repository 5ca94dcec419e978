namespace PensionProviders.AppServices.Providers.Request_Commands
{
    using System;
    using System.Collections.Generic;
    using Common.Services;
    using Common.Services.Interfaces;
    using Common.Services.Interfaces.CloudId;
    using SDK.API.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// The connect command.
    /// </summary>
    internal class ConnectCommand : PensionProvidersBaseCommand
    {
        /// <summary>
        /// Gets the access token.
        /// </summary>
        public string AccessToken => this._accessToken;

        /// <summary>
        /// Gets or sets the company id.
        /// </summary>
        public string CompanyIdentifier { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectCommand"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="token">The token.</param>
        /// <param name="profiler">The profiler.</param>
        /// <param name="companyIdentifier">The company id.</param>
        public ConnectCommand(IValidationCollection log, IToken token, IProfiler profiler, string companyIdentifier)
            : base(log, token, null, null, null, profiler)
        {
            this.CompanyIdentifier = companyIdentifier;
            // The company unique id on the shared token is overwritten here, so every later use of
            // the same token sees this identifier.
            this.Token.Company.UniqueId = this.CompanyIdentifier;
        }

        /// <summary>
        /// Constructs the request.
        /// </summary>
        protected override void ConstructRequest()
        {
            // Not needed for now
        }

        /// <summary>
        /// Call request.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        protected override Response CallRequest()
        {
            return this.CallRequestUsingCloudId();
        }

        /// <summary>
        /// Call request using cloudId.
        /// </summary>
        /// <returns>
        /// The <see cref="Response"/>.
        /// </returns>
        private Response CallRequestUsingCloudId()
        {
            try
            {
                // This call goes through the cloud id service rather than the base URL, which is
                // why null was passed for the access token, dataset and URL.
                var authTokenResponse = this.CloudId(false);
                if (authTokenResponse == null)
                {
                    // A null result is passed back as a null response and is not mapped to an
                    // error code.
                    return null;
                }

                // The status is always reported as OK; failure shows up only in Error, which is
                // mapped from the cloud id status, and AdditionalInfo travels in Result.
                return new Response
                {
                    Error = this.MapCloudIdErrorCodes(authTokenResponse.Status),
                    status = HttpStatus.OK,
                    Result = authTokenResponse.AdditionalInfo
                };
            }
            catch (Exception e)
            {
                // Exceptions are turned into a response rather than thrown. The inner message is
                // preferred because it usually holds the real cause.
                return new Response
                {
                    Error = ErrorCodes.CallException,
                    Result = "Request failed.",
                    PDXDiagnosesErrors = new List<Diagnosis> { new Diagnosis { message = e.InnerException?.Message ?? e.Message, severity = "Error" } }
                };
            }
        }

        /// <summary>
        /// Maps the cloud id error codes.
        /// </summary>
        /// <param name="cloudStatus">The cloud status.</param>
        /// <returns>
        /// Error Code.
        /// </returns>
        private ErrorCodes MapCloudIdErrorCodes(CloudIdStatus cloudStatus)
        {
            switch (cloudStatus)
            {
                case CloudIdStatus.MismatchDeprecated:
                    // The deprecated mismatch is reported as a general call failure, not as a
                    // serial and account number mismatch.
                    return ErrorCodes.CallException;
                case CloudIdStatus.Mismatch:
                    return ErrorCodes.SerialAndAccNumberMismatch;
                case CloudIdStatus.OtherBillingOwner:
                    return ErrorCodes.OtherBillingOwner;
                case CloudIdStatus.NotFound:
                    return ErrorCodes.SerialNumberNotFound;
                default:
                    // Every status not listed here, including success, maps to NoError.
                    return ErrorCodes.NoError;
            }
        }
    }
}
