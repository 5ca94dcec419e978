/*
 * Holds the parameters the host passes to the export documents screens, fixed at construction.
 * CreateCopy returns an independent instance with its own employee list and a copy of the API
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.Model
{
    /// <inheritdoc cref="IExportDocumentsUIParameters"/>
    public class ExportDocumentsUIParameters : IExportDocumentsUIParameters
    {
        public ExportDocumentsUIParameters(IReadOnlyList<int> employeeReferences, string payrollUserId, int taxYearEnd, DateTime processDate, IApiParameters apiParameters)
        {
            // A null list becomes an empty one, so EmployeeReferences is never null. The caller's
            // list is copied into a new immutable list, so later changes to it do not show here.
            EmployeeReferences = (employeeReferences ?? new List<int>()).ToImmutableList();
            PayrollUserId = payrollUserId;
            TaxYearEnd = taxYearEnd;
            ProcessDate = processDate;
            // Only the API parameters are required; the payroll user ID may be null.
            ApiParameters = apiParameters ?? throw new ArgumentNullException(nameof(apiParameters), "API parameters cannot be null.");
        }

        public IImmutableList<int> EmployeeReferences { get; }

        public string PayrollUserId { get; }

        public int TaxYearEnd { get; }

        public DateTime ProcessDate { get; }

        public IApiParameters ApiParameters { get; }

        public virtual IUIParameters CreateCopy()
        {
            return new ExportDocumentsUIParameters(new List<int>(EmployeeReferences), PayrollUserId, TaxYearEnd, ProcessDate, ApiParameters.Copy());
        }
    }
}
