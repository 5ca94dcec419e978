/*
 * Declares the data-proxy contract extending INavigationDataProxy; its six members match
 * ICompanyNavigation name for name and signature for signature, so the two can be kept in step.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.DataProxies
{
    public interface ICompanyNavigationDataProxy : INavigationDataProxy
    {
        ICollection<EmployeeSelection> EmployeeReportSelections(int userId);

        ICollection<AdhocReport> AdhocReports(int userId);

        ICollection<EmployeeAEInformationGiven> EmployeeAEInformationGiven(int[] noticeIds);
        /// <summary>
        /// Keyed by a notice projection rather than an id.
        /// </summary>
        ICollection<EmployeePension> EmployeePension(EmployeeAEInformationGiven notice);
        
        void ClearEmployeeReportSelections(int userId);
        void ClearAdhocReports(int userId);
    }
}
