/*
 * Gathers fixed message texts for validation and general failures as public constants, read
 * through the type name without needing an instance.
 */
namespace QuaviTia.Payroll.Application.Common
{
    public class ErrorMessages
    {
        public const string NullRequest = "Request must not be null.";
        public const string NullOrEmptyCompanyId = "CompanyId must not be null or empty.";
        public const string NullOrEmptyTenantId = "TenantId must not be null or empty.";
        public const string NullOrEmptyHrHostname = "HR Hostname must not be null or empty.";
        public const string NullOrEmptyAuthToken = "AuthenticationToken must not be null or empty.";
        public const string MissingUserReference = "UserReference must be provided.";
        public const string InvalidOrEmptyItemList = "No items to process";
        public const string GenericException = "An unhandled error occurred while processing your request.";

        /// <summary>
        /// The protected constructor stops code outside the class from creating an instance, while
        /// still letting another class derive from this one.
        /// </summary>
        protected ErrorMessages()
        {
        }
    }
}
