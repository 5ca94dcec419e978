/*
 * Signs the user in to a cloud identity service for a company and reports failures as validation
 * entries. ExecuteConnect logs in first and then runs the base Execute, where this class's request
 * step is empty and its call returns null. GetCloudId logs in without that second step.
 * ConnectedCloudIdToken and ClearToken fetch or drop the token through CloudIdService, using the
 * context the base command builds from the token.
 */
using SDK.API.Interfaces;
using SDK.CrossCutting;
using Common.Services;
using Common.Services.CloudID;
using Common.Services.Interfaces;
using Common.Services.Interfaces.CloudId;
using ExportDocuments.AppServices.Settings;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace ExportDocuments.AppServices.RequestCommands
{
    internal class ConnectCommand : ExportDocumentsBaseCommand
    {
        public string AccessToken { get { return _accessToken; } }
        public string CompanyIdentifier { get; set; }

        /// <summary>
        /// The identifier is also written into Token.Company.UniqueId, which changes the token
        /// object the caller passed in.
        /// </summary>
        public ConnectCommand(IValidationCollection log, IToken token, IProfiler profiler, string companyIdentifier) :
            base(log, token, null, null, profiler)
        {
            CompanyIdentifier = companyIdentifier;
            Token.Company.UniqueId = CompanyIdentifier;
        }

        protected override void ConstructRequest()
        {
        }

        public void ExecuteConnect()
        {
            LoginUsingCloudId();

            Execute();
        }

        protected override Response CallRequest()
        {
            return null;
        }

        internal void GetCloudId()
        {
            LoginUsingCloudId();
        }

        internal async Task ClearToken()
        {
            await CloudIdService.ClearToken(GetCloudIdContext());
        }

        /// <summary>
        /// Returns null when the service yields no token or throws; the exception is written only
        /// to the console, not to the log.
        /// </summary>
        internal async Task<string> ConnectedCloudIdToken(Window window)
        {
            string accessToken = null;
            try
            {
                accessToken = (await CloudIdService.GetCloudIdToken(GetCloudIdContext(), window))?.Token;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return accessToken;
        }

        /// <summary>
        /// After the base logging, this adds one Error entry carrying response.Result and the
        /// numeric error code; it adds nothing when response or _log is null.
        /// </summary>
        protected override void LogErrors(Response response)
        {
            base.LogErrors(response);

            if (response == null || _log == null)
            {
                return;
            }

            _log.Add
            (
                new ValidationResult
                {
                    ResultType = SDK.API.Interfaces.ValidationResultType.Error,
                    Description = response.Result,
                    Id = (int)response.Error
                }
            );
        }

        /// <summary>
        /// A null response or an OK status logs nothing. For any other status the cloud ID state is
        /// cleaned up first and the status is mapped: Abort and any unlisted status log
        /// CloudIdCancelled, while ForceExit and Failed log CloudIdFailed, each with the response's
        /// message title.
        /// </summary>
        private void LoginUsingCloudId()
        {
            try
            {
                var cloudIdResponse = CloudId();

                if (cloudIdResponse != null && cloudIdResponse.Status != CloudIdStatus.OK)
                {
                    CleanupCloudId();

                    switch (cloudIdResponse.Status)
                    {
                        case CloudIdStatus.Abort:
                            LogErrors(new Response
                            {
                                Error = ErrorCodes.CloudIdCancelled,
                                Result = cloudIdResponse.MessageTitle
                            });
                            break;
                        case CloudIdStatus.ForceExit:
                        case CloudIdStatus.Failed:
                            LogErrors(new Response
                            {
                                Error = ErrorCodes.CloudIdFailed,
                                Result = cloudIdResponse.MessageTitle
                            });
                            break;
                        default:
                            LogErrors(new Response
                            {
                                Error = ErrorCodes.CloudIdCancelled,
                                Result = cloudIdResponse.MessageTitle
                            });
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception also triggers cleanup and then logs CloudIdLoginFailed with a fixed
                // message and a diagnosis holding the inner exception's message, or the outer
                // one's when there is no inner exception.
                CleanupCloudId();

                LogErrors(new Response
                {
                    Error = ErrorCodes.CloudIdLoginFailed,
                    Result = $"Failed to login using Sage Cloud ID",
                    PDXDiagnosesErrors = new System.Collections.Generic.List<Diagnosis>
                    { new Diagnosis { message = e.InnerException?.Message ?? e.Message, applicationCode = "Exception", severity = "Error" } }
                });
            }
        }
    }
}
