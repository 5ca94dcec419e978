/*
 * Groups the fixed strings used as telemetry actions, categories and labels for wage verification
 * uploads and consent, as constants visible only within this assembly.
 */
namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Centralised telemetry vocabulary for the Wage Verification feature.
    /// </summary>
    internal static class WageVerificationTelemetryConstants
    {
        /// <summary>
        /// Action names; the recorded value is each string, not the field name, so changing a value
        /// changes the reported data.
        /// </summary>
        internal static class Actions
        {
            internal const string Aborted = "Aborted";

            internal const string Skipped = "Skipped";

            internal const string Attempt = "Attempt";

            internal const string PhaseFailure = "PhaseFailure";

            internal const string PhaseSuppressed = "PhaseSuppressed";

            internal const string Complete = "Complete";

            internal const string AutoSync = "AutoSync";
        }

        /// <summary>
        /// Both category values share the WV_ prefix, which separates the upload stream from the
        /// consent stream.
        /// </summary>
        internal static class Categories
        {
            internal const string Upload = "WV_Upload";
            internal const string Consent = "WV_Consent";
        }

        /// <summary>
        /// Some labels differ from their field names: SyncRevoked is "Revoked" and SyncNotSet is
        /// "NotSet", which are distinct from the ConsentRevoked and ConsentNotSet values.
        /// </summary>
        internal static class Labels
        {
            internal const string WatermarkReadFailed = "WatermarkReadFailed";

            internal const string ConsentNotSet = "ConsentNotSet";

            internal const string ConsentNotGiven = "ConsentNotGiven";

            internal const string ConsentGiven = "ConsentGiven";

            internal const string ConsentRevoked = "ConsentRevoked";

            internal const string NoBearerToken = "NoBearerToken";

            internal const string CompanyStatusUnavailable = "CompanyStatusUnavailable";

            internal const string ProceedFalse = "ProceedFalse";

            internal const string Success = "Success";

            internal const string Failure = "Failure";

            internal const string SyncRevoked = "Revoked";

            internal const string SyncNotSet = "NotSet";

            internal const string NoEmployeeData = "NoEmployeeData";

            internal const string NoPeriodData = "NoPeriodData";
        }
    }
}
