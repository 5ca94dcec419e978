/*
 * Gives a company's projection access to its report data for one user: the employee report
 * selections, the ad hoc report rows, the notices chosen by id, and the pension rows behind a
 * notice. Every query and every clear is handed straight to the injected data proxy, which does
 * the fetching and deleting. Nothing is cached here.
 */
using System.Collections.Generic;
using Reporting.DomainServices.DataProxies;
using Reporting.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;

namespace Reporting.DomainServices.Navigation
{
    public class CompanyNavigation : ICompanyNavigation, INavigation
	{
		/// <summary>
		/// Keeps the proxy for all later calls. The entity's UID is stored only if it is a
		/// CompanyIdentifier; otherwise the as-cast leaves it null.
		/// </summary>
		public CompanyNavigation(ICompanyNavigationDataProxy compNavDataProxy, IBaseDomainEntity entity)
		{
            this.DataProxy = compNavDataProxy;
			this.UID = entity.UID as CompanyIdentifier;
		}

        protected ICompanyNavigationDataProxy DataProxy { get; set; }

        private CompanyIdentifier UID { get; set; }

        public ICollection<EmployeeSelection> EmployeeReportSelections(int userId)
        {
            return this.DataProxy.EmployeeReportSelections(userId);
        }

        public ICollection<AdhocReport> AdhocReports(int userId)
        {
            return this.DataProxy.AdhocReports(userId);
        }

        public ICollection<EmployeeAEInformationGiven> EmployeeAEInformationGiven(int[] noticeIds)
        {
            return this.DataProxy.EmployeeAEInformationGiven(noticeIds);
        }

        public ICollection<EmployeePension> EmployeePension(EmployeeAEInformationGiven notice)
        {
            return this.DataProxy.EmployeePension(notice);
        }

        public void ClearEmployeeReportSelections(int userId)
        {
            this.DataProxy.ClearEmployeeReportSelections(userId);
        }

        public void ClearAdhocReports(int userId)
        {
            this.DataProxy.ClearAdhocReports(userId);
        }
	}
}
