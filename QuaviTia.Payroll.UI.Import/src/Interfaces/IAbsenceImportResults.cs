/*
 * A contract for three lists sorting imported absence rows by how the import and the service
 * update went.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.UI.Import.Wrappers;

namespace QuaviTia.Payroll.UI.Import.Interfaces
{
    public interface IAbsenceImportResults
    {
        IList<ImportAbsenceWrapper> FailedToImport { get; set; }
        IList<ImportAbsenceWrapper> ServiceNotUpdated { get; set; }
        IList<ImportAbsenceWrapper> ServiceUpdated { get; set; }
    }
}
