using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// Exposes collections of types of results of importing people, bank accounts and such.
    /// </summary>
    public interface IImportResults
    {
        /// <summary>
        /// Holds employees that were newly imported, kept apart from those that were updated.
        /// </summary>
        IList<IImportResult> Imported { get; }

        /// <summary>
        /// Holds employees that already existed and were updated.
        /// </summary>
        IList<IImportResult> Updated { get; }

        /// <summary>
        /// Holds employees whose import failed; each entry keeps its own result.
        /// </summary>
        IList<IImportResult> Failed { get; }

        /// <summary>
        /// Upload results are held as IUploadResult and not IImportResult, so they carry no
        /// employee wrapper.
        /// </summary>
        IList<IUploadResult> Uploaded { get; }
    }
}
