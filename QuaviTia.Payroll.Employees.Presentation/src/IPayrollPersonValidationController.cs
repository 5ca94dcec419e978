using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Finds employees whose NI category is invalid on a given date.
    /// </summary>
    public interface IPayrollPersonValidationController : IBaseController
    {
        /// <summary>
        /// Get all employees who have an invalid NI category
        /// </summary>
        /// <returns></returns>
        IResult<IList<PersonDto>> GetEmployeesWithInvalidNiCategories(DateTime processDate);
    }
}
