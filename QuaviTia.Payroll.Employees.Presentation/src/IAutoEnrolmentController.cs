using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Gives the employees eligible for auto enrolment in a pay period, as of the process date.
    /// </summary>
    public interface IAutoEnrolmentController : IBaseController
    {
        /// <summary>
        ///     Get's all employees that are auto-enroled and have pension details for the pay period.
        /// </summary>
        /// <param name="employeePaymentPeriod"></param>
        /// <param name="processDate"></param>
        /// <returns></returns>
        IResult<IList<int>> GetEmployeesEligibleForAutoEnrolment(EmployeePaymentPeriod employeePaymentPeriod, DateTime processDate);
    }
}
