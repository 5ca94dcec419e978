/*
 * Employee navigation bound to one employee's identifier, forwarding each lookup to the data proxy
 * with that identifier added.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class EmployeeNavigation : IEmployeeNavigation
    {
        /// <summary>
        /// The entity must be an Employee: otherwise the as-cast gives null and reading TypedUID
        /// throws, so the navigation cannot be built.
        /// </summary>
        public EmployeeNavigation(IEmployeeNavigationDataProxy empNavDataProxy, IProjectedDomainEntity entity)
        {
            DataProxy = empNavDataProxy;
            var employee = entity as Employee;
            UID = employee.TypedUID;
        }

        public EmployeeGARRADEXData GARRADEXData()
        {
            return DataProxy.GetGARRADEXData(UID);
        }

        /// <summary>
        /// The scheme reference narrows the lookup to one company pension for this employee.
        /// </summary>
        public EmployeePension EmployeePension(int companyPensionReference)
        {
			return DataProxy.GetEmployeePension(UID, companyPensionReference);
        }

		public EmployeePension EmployeePensionWhichIsActive()
		{
            return DataProxy.GetEmployeePensionWhichIsActive(UID);
        }

        public EmployeePay PayForPeriod(System.DateTime processDate)
        {
            return DataProxy.GetPayForPeriod(UID, processDate);
        }

        protected IEmployeeNavigationDataProxy DataProxy { get; set; }
        private EmployeeIdentifier UID { get; set; }
	}
}
