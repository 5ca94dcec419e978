using System.Collections.Generic;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    /// <summary>
    /// The absences of an import or rejection: not imported, imported or rejected but not updated
    /// in the HR service, and updated in the service.
    /// </summary>
    public class AbsenceImportResults : IAbsenceImportResults
    {
        public IList<ImportAbsenceWrapper> FailedToImport { get; set; } = new List<ImportAbsenceWrapper>();

        public IList<ImportAbsenceWrapper> ServiceNotUpdated { get; set; } = new List<ImportAbsenceWrapper>();

        public IList<ImportAbsenceWrapper> ServiceUpdated { get; set; } = new List<ImportAbsenceWrapper>();
    }
}
