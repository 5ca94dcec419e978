/*
 * Carries one PreserveCache flag as domain parameters for exporting documents.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public sealed class ExportDocumentsDomainParameters : IDomainParameters
    {
        public bool PreserveCache { get; set; }
    }
}
