/*
 * Extends the common UI parameters with the payroll user, tax year end, process date and the
 * employee references to export.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
using System;
using System.Collections.Immutable;

namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    public interface IExportDocumentsUIParameters : IUIParameters
    {
        IImmutableList<int> EmployeeReferences { get; }

        string PayrollUserId { get; }

        int TaxYearEnd { get; }

        DateTime ProcessDate { get; }
    }
}
