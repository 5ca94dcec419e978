using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using GARRADEX.DomainServices;
using SDK.DomainServices.Projections;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data proxy for EmployeeNavigation
    /// </summary>
    public class EmployeeNavigationDataProxy : BaseDataProxy, IEmployeeNavigationDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="EmployeeNavigationDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public EmployeeNavigationDataProxy(ICommonContext context) : base(context)
        {

        }

        /// <summary>
        /// Gets the GARRADEX data.
        /// </summary>
        /// <param name="employeeUid">The employee uid.</param>
        /// <returns></returns>
        public EmployeeGARRADEXData GetGARRADEXData(EmployeeIdentifier employeeUid)
        {
            // This returns a single GARRADEX record per employee.
            return this.Context.EmployeeGARRADEXPensionInfo.FindOne<EmployeeGARRADEXData>(new EmployeeGARRADEXDataEntitySpecification().WithEmployeeReference(employeeUid));
        }

        /// <summary>
        /// Gets the employee pension.
        /// </summary>
        /// <param name="employeeUid">The employee uid.</param>
        /// <param name="companyPensionReference">The company pension reference.</param>
        /// <returns></returns>
        public EmployeePension GetEmployeePension(EmployeeIdentifier employeeUid, int companyPensionReference)
        {
            // An employee is expected to have at most one pension per company pension reference.
            return this.Context.EmployeePensions.FindOne<EmployeePension>(new EmployeePensionEntitySpecification()
                .WithEmployeeReference(employeeUid)
                .WithCompanyPensionReference(companyPensionReference));
        }

        /// <summary>
        /// Gets the employee pension.
        /// </summary>
        /// <param name="employeeUid">The employee uid.</param>
        /// <returns></returns>
        public EmployeePension GetEmployeePensionWhichIsActive(EmployeeIdentifier employeeUid)
        {
            // This returns FindOne's result for the employee's active pension, with no process
            // date applied.
            return this.Context.EmployeePensions.FindOne<EmployeePension>(
                new EmployeePensionEntitySpecification()
                .WithActivePension(employeeUid));
        }

        /// <summary>
        /// Gets Employee Pay values for a given employee on a given process date
        /// </summary>
        /// <param name="employeeUid">The Employee UId</param>
        /// <param name="processDate">The process date</param>
        /// <returns>Employee Pay values</returns>
        public EmployeePay GetPayForPeriod(EmployeeIdentifier employeeUid, DateTime processDate)
        {
            // Pay values are keyed by both employee and process date, so each period has its own
            // record.
            return this.Context.EmployeePayValues.FindOne<EmployeePay>(new EmployeePayValuesEntitySpecification()
                .WithEmployeeReference(employeeUid)
                .WithProcessDate(processDate));
        }
    }
}
