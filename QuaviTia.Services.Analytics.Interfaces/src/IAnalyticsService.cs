namespace QuaviTia.Services.Analytics.Interfaces
{
    /// <summary>
    /// Records usage events of the payroll features, where the user consents to analytics.
    /// </summary>
    public interface IAnalyticsService
    {
        void TrackEvent(string category, string label, string action);

        void TrackCompanyWageVerificationErrors(string operation, string errorMessage);

        void TrackEmployeeWageVerificationErrors(string operation, string errorMessage, string employeeId);

        void TrackPayloadWageVerificationErrors(string operation, string errorMessage, string uuid);

        void TrackWVConsentChanged(bool consentGiven);

        void TrackWVConsentSkipped();
    }
}
