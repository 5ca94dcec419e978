/*
 * Defines the error message constants for the export documents application, extending the shared
 * payroll ErrorMessages set.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Common
{
    using QuaviTia.Payroll.Application.Common;
    public class ExportDocumentsErrorMessages : ErrorMessages
    {
        public const string NullOrEmptyEmails = "EmailAddresses must not be null or empty.";
        public const string NullOrEmptyReferences = "EmployeeReferences must not be null or empty.";
    }
}
