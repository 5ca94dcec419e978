/*
 * Obtains bearer tokens by running a ConnectCommand for a company and prefixing its access token
 * with "Bearer ". Each call builds a new command from the shared token and profiler. Errors are
 * reported into the validation collection the caller supplies.
 */
using System.Diagnostics.CodeAnalysis;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.RequestCommands;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace ExportDocuments.AppServices.Operations.Utilities
{
    public class BearerTokenHelpers : IBearerTokenHelpers
    {
        private readonly IToken _token;
        private readonly IProfiler _profiler;

        public BearerTokenHelpers(IToken token, IProfiler profiler)
        {
            _token = token;
            _profiler = profiler;
        }

        [ExcludeFromCodeCoverage]
        public string CreateBearerToken(string companyUID, IValidationCollection log)
        {
            return CreateBearerToken(companyUID, log, false);
        }

        [ExcludeFromCodeCoverage]
        public string CreateBearerToken(string companyUID, IValidationCollection log, bool forceInteraction)
        {
            var connectCommand = new ConnectCommand(log, _token, _profiler, companyUID);
            if (forceInteraction)
            {
                connectCommand.CleanupCloudId();
            }
            connectCommand.ExecuteConnect();
            // When no access token was obtained, the result is still the non-null string "Bearer "
            // with nothing after it.
            var accessToken = $"Bearer {connectCommand?.AccessToken ?? string.Empty}";

            return accessToken;
        }

        /// <summary>
        /// Clears the cloud id without connecting; a later CreateBearerToken call builds its own
        /// command.
        /// </summary>
        public void CleanUpCloudId(string companyUID, IValidationCollection log)
        {
            var connectCommand = new ConnectCommand(log, _token, _profiler, companyUID);
            connectCommand.CleanupCloudId();
        }
    }
}
