/*
 * Collects the per-employee outcomes of an import in four lists, each created empty at
 * construction, so callers can read or add without null checks; the setters are internal.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Processors
{
    internal class ImportResults : IImportResults
    {
        public IList<IImportResult> Imported { get; internal set; } = new List<IImportResult>();

        public IList<IImportResult> Updated { get; internal set; } = new List<IImportResult>();

        public IList<IImportResult> Failed { get; internal set; } = new List<IImportResult>();

        public IList<IUploadResult> Uploaded { get; internal set; } = new List<IUploadResult>();
    }
}
