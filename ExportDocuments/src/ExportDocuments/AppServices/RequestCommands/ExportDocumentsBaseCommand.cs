using Common.Services;
using Common.Services.CloudID;
using Common.Services.Interfaces;
using Common.Services.Interfaces.CloudId;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using ExportDocuments.AppServices.Settings;

namespace ExportDocuments.AppServices.RequestCommands
{

    /// <summary>
    /// Base for the export commands; it passes the runtime timeout and wait settings to
    /// BaseCommand.
    /// </summary>
    internal abstract class ExportDocumentsBaseCommand : BaseCommand
    {
        private CloudIdContext cloudIdContext = null;

        /// <summary>
        /// Token holds connection details for the database. This includes the UniqueId for the company 
        /// which is used to find the company matching ServiceCompanyIdentifier.
        /// </summary>
        private IToken _token = null;

        protected ExportDocumentsBaseCommand(IValidationCollection log, IToken token, string accessToken, string baseUrl, IProfiler profiler) : 
            base(log, token, accessToken, baseUrl, profiler, RuntimeSettings.Instance.ConfigTimeout, RuntimeSettings.Instance.MaxWaitTime)
        {
            _token = token;
        }

        public string GetToken
        {
            get { return _accessToken; }
        }

        protected override CloudIdContext GetCloudIdContext()
        {
            // The context is built once per command and then reused, so later changes to the token
            // are not picked up.
            return cloudIdContext ?? (cloudIdContext = RuntimeSettings.Instance.GetCloudIdContext(Token));
        }
    }
}
