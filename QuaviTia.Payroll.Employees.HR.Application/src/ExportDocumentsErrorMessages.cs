/*
 * Holds constant message strings for validation failures and user-facing errors, added on top of
 * those in the ErrorMessages base class. Because they are const, each value is copied into the
 * calling code at compile time, so changing one requires rebuilding the assemblies that use it.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Centralized error messages for Export Documents operations.
    /// </summary>
    public class ExportDocumentsErrorMessages : ErrorMessages
    {
        public const string NullOrEmptyEmail = "Email must not be null or empty.";
        /// <summary>
        /// The same text appears as literals in the HR user and service employment handlers for
        /// EmailAddresses and EmployeeReferences, so editing it here does not change their
        /// messages.
        /// </summary>
        public const string NullOrEmptyEmails = "EmailAddresses must not be null or empty.";
        public const string NullOrEmptyReferences = "EmployeeReferences must not be null or empty.";
        public const string NullOrEmptyLastName = "LastName must not be null or empty.";
        public const string NullOrEmptyDatabasePath = "DatabasePath must not be null or empty.";
        public const string NullOrEmptyReportLayoutPath = "ReportLayoutPath must not be null or empty.";
        public const string NullOrEmptyReportsFolderPath = "Path to Reports folder must not be null or empty.";
        /// <summary>
        /// Only the message is defined here. It states the range, but nothing in this class checks
        /// it.
        /// </summary>
        public const string InvalidOrEndOfTaxYear = "Invalid EndOfTaxYear provided. It must be between 1900 and 2100.";

        // Additional user-facing messages
        public const string InvalidRequestOrAuth = "We couldn't process your request. Please contact customer support.";
        /// <summary>
        /// The messages from here on are worded for end users and point them to customer support
        /// instead of naming fields.
        /// </summary>
        public const string FailedToGetBusinessId = "We couldn't retrieve your company details. Please contact customer support for more information.";
        public const string ServiceCompanyDetailsFetchFailed = "We couldn't load your company details from the service. Please try again later or contact customer support.";
        public const string RepositoryCompanyDetailsMissing = "We couldn't find your company details. Please contact customer support for more information.";
        public const string MainAddressMissing = "We couldn't find the main company address. Please contact customer support for more information.";
        public const string UpdateCompanyDetailsFailed = "We couldn't update your company details. Please try again later or contact customer support.";
        public const string UpdateCompanyAddressFailed = "We couldn't update the company address. Please try again later or contact customer support.";
    }
}
