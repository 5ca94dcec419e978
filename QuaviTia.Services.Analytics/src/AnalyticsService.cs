using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Analytics.Interfaces;
using QuaviTia.Services.Common.Interfaces;

namespace QuaviTia.Services.Analytics
{
    /// <summary>
    /// Records each event, with the account it belongs to, in the payroll log; nothing is recorded
    /// unless the user has agreed to analytics in the data consent settings. The analytics web
    /// service that the product reports to is not part of this build.
    /// </summary>
    public class AnalyticsService : IAnalyticsService
    {
        private const string WageVerificationCategory = "WageVerification";

        private readonly IAccountInfo _accountInfo;
        private readonly IDataConsentService _dataConsentService;
        private readonly ILogger _logger;

        public AnalyticsService(IAccountInfo accountInfo, IDataConsentService dataConsentService, ILogger logger)
        {
            _accountInfo = accountInfo;
            _dataConsentService = dataConsentService;
            _logger = logger;
        }

        public void TrackEvent(string category, string label, string action)
        {
            if (!_dataConsentService.IsAnalysisDataConsentAgreed())
            {
                return;
            }

            _logger?.LogInformation("Analytics event {Category} / {Action} / {Label} for account {AccountNumber}",
                category, action, label, _accountInfo?.AccountNumber);
        }

        public void TrackCompanyWageVerificationErrors(string operation, string errorMessage)
        {
            TrackEvent(WageVerificationCategory, errorMessage, "CompanyError_" + operation);
        }

        public void TrackEmployeeWageVerificationErrors(string operation, string errorMessage, string employeeId)
        {
            TrackEvent(WageVerificationCategory, $"{employeeId}: {errorMessage}", "EmployeeError_" + operation);
        }

        public void TrackPayloadWageVerificationErrors(string operation, string errorMessage, string uuid)
        {
            TrackEvent(WageVerificationCategory, $"{uuid}: {errorMessage}", "PayloadError_" + operation);
        }

        public void TrackWVConsentChanged(bool consentGiven)
        {
            TrackEvent(WageVerificationCategory, consentGiven ? "Consent" : "NoConsent", "ConsentChanged");
        }

        public void TrackWVConsentSkipped()
        {
            TrackEvent(WageVerificationCategory, "Skipped", "Consent");
        }
    }
}
