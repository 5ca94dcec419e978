/*
 * Signs in through Cloud ID and exposes the resulting access token; it builds no request of its
 * own, because ConstructRequest is empty and CallRequest returns null. Construction writes the
 * company identifier into the shared token's company. ExecuteConnect signs in and then runs the
 * base Execute pipeline. Sign-in failures and exceptions are turned into Response objects and
 * passed to LogErrors, which adds one error entry per response to the validation log.
 */
using Common.Services;
using Common.Services.CloudID;
using SDK.CrossCutting;
using ExportDocuments.AppServices.Settings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SDK.API.Interfaces;
using System.Windows;

namespace ImportTimesheets.AppServices.RequestCommands
{
    internal class ConnectCommand : TimesheetsBaseCommand
    {
        public string AccessToken => _accessToken;
        public string CompanyIdentifier { get; set; }

        /// <summary>
        /// No access token or base URL is passed to the base, since this command sends no HTTP
        /// request of its own.
        /// </summary>
        public ConnectCommand(IValidationCollection log, IToken token, IProfiler profiler, string companyIdentifier) 
            : base(log, token, null, null, profiler)
        {
            CompanyIdentifier = companyIdentifier;
            // This changes the Company of the token that was passed in, so the company identifier
            // is visible to every holder of that token; Token.Company must be non-null here.
            Token.Company.UniqueId = CompanyIdentifier;
        }
        
        protected override void ConstructRequest()
        {
        }

        /// <summary>
        /// LoginUsingCloudId catches every exception and returns nothing, so Execute still runs
        /// after a failed sign-in, and only the log shows the failure.
        /// </summary>
        public void ExecuteConnect()
        {
            LoginUsingCloudId();

            Execute();
        }

        protected override Response CallRequest()
        {
            return null;
        }

        /// <summary>
        /// Signs in without running the Execute pipeline.
        /// </summary>
        internal void GetCloudId()
        {
            LoginUsingCloudId();
        }

        internal async Task ClearToken()
        {
            await CloudIdService.ClearToken(GetCloudIdContext());
        }

        /// <summary>
        /// Returns null both when the service yields no token and when it throws; the exception is
        /// only written to the console.
        /// </summary>
        internal async Task<string> ConnectedCloudIdToken(Window window)
        {
            try
            {
                var token = await CloudIdService.GetCloudIdToken(GetCloudIdContext(), window, true, false, null);
                return token?.Token;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return null;
        }

        /// <summary>
        /// After the base handling, adds an error entry whose Description is response.Result and
        /// whose Id is the numeric error code; this is skipped when either the response or the log
        /// is null.
        /// </summary>
        protected override void LogErrors(Response response)
        {
            base.LogErrors(response);
            if (response == null || _log == null) return;
            _log.Add(new ValidationResult { ResultType = ValidationResultType.Error, Description = response.Result, Id = (int)response.Error });
        }

        private void LoginUsingCloudId()
        {
            try
            {
                // A null Cloud ID response is treated as nothing to report, and no error is
                // logged.
                var cloudIdResponse = CloudId(false);
                if (cloudIdResponse != null && cloudIdResponse.Status != Common.Services.Interfaces.CloudId.CloudIdStatus.Success)
                {
                    CleanupCloudId();
                    var response = new Response();
                    response.Result = cloudIdResponse.MessageTitle;
                    // Fail and UserCancelled map to MissingCloudIdToken, while Unknown and any
                    // other non-success status map to CloudIdFailure.
                    switch (cloudIdResponse.Status)
                    {
                        case Common.Services.Interfaces.CloudId.CloudIdStatus.Unknown:
                            response.Error = Common.Services.Interfaces.ErrorCodes.CloudIdFailure;
                            break;
                        case Common.Services.Interfaces.CloudId.CloudIdStatus.Fail:
                        case Common.Services.Interfaces.CloudId.CloudIdStatus.UserCancelled:
                            response.Error = Common.Services.Interfaces.ErrorCodes.MissingCloudIdToken;
                            break;
                        default:
                            response.Error = Common.Services.Interfaces.ErrorCodes.CloudIdFailure;
                            break;
                    }

                    LogErrors(response);
                }
            }
            catch (Exception e)
            {
                // Cleanup runs before logging, as on the failure path above; the diagnosis message
                // prefers the inner exception's message and falls back to the outer one.
                CleanupCloudId();
                var response = new Response
                {
                    Error = Common.Services.Interfaces.ErrorCodes.CloudIdTokenException,
                    Result = "Failed to login using Sage Cloud ID",
                    PDXDiagnosesErrors = new List<Diagnosis>
                    {
                        new Diagnosis { applicationCode = "Exception", message = e.InnerException?.Message ?? e.Message, severity = "Error" }
                    }
                };
                LogErrors(response);
            }
        }
    }
}
