/*
 * Base for the timesheet request commands. It passes the configured timeout and maximum wait from
 * RuntimeSettings to BaseCommand and supplies a Cloud ID context built from those same settings.
 */
using Common.Services;
using Common.Services.Interfaces.CloudId;
using SDK.API.Interfaces;
using Common.Services.CloudID;
using SDK.CrossCutting;
using ExportDocuments.AppServices.Settings;

namespace ImportTimesheets.AppServices.RequestCommands
{
    internal abstract class TimesheetsBaseCommand : BaseCommand
    {
        private CloudIdContext cloudIdContext;
        private IToken _token;


        protected TimesheetsBaseCommand(IValidationCollection log, IToken token, string accessToken, string baseUrl, IProfiler profiler) : base(log, token, accessToken, baseUrl, profiler, RuntimeSettings.Instance.ConfigTimeout, RuntimeSettings.Instance.MaxWaitTime)
        {
            _token = token;
        }
        
        /// <summary>
        /// The context is built from Token on the first call and cached, so later calls reuse it
        /// even if Token has changed since.
        /// </summary>
        protected override CloudIdContext GetCloudIdContext()
        {
            return cloudIdContext ?? (cloudIdContext = RuntimeSettings.Instance.GetCloudIdContext(Token));
        }

        public string GetToken => _accessToken;
    }
}
