/*
 * Declares a navigation contract, extending INavigation, that fetches and clears per-user report
 * selections and adhoc reports, and looks up notices and pension rows.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.DataProxies
{
    public interface ICompanyNavigation : INavigation
    {
        ICollection<EmployeeSelection> EmployeeReportSelections(int userId);

        ICollection<AdhocReport> AdhocReports(int userId);

        ICollection<EmployeeAEInformationGiven> EmployeeAEInformationGiven(int[] noticeIds);
        /// <summary>
        /// Takes a whole notice projection, not an id.
        /// </summary>
        ICollection<EmployeePension> EmployeePension(EmployeeAEInformationGiven notice);

        void ClearEmployeeReportSelections(int userId);
        void ClearAdhocReports(int userId);
    }
}
