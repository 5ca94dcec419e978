using System.Collections.Generic;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Import.Processors
{
    /// <summary>
    /// Contains information about the results of an import
    /// </summary>
    internal class ImportResults : IImportResults
    {
        /// <summary>
        /// Gets the list of imported employees
        /// </summary>
        public IList<IImportResult> Imported { get; internal set; } = new List<IImportResult>();

        /// <summary>
        /// Gets the list of updated employees
        /// </summary>
        public IList<IImportResult> Updated { get; internal set; } = new List<IImportResult>();

        /// <summary>
        /// Gets the list of employees that failed to import
        /// </summary>
        public IList<IImportResult> Failed { get; internal set; } = new List<IImportResult>();

        /// <summary>
        /// Gets the list of upload results
        /// </summary>
        public IList<IUploadResult> Uploaded { get; internal set; } = new List<IUploadResult>();
    }
}
