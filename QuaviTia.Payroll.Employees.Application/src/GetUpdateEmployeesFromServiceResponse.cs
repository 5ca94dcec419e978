/*
 * Carries the employee updates fetched from the online service.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetUpdateEmployeesFromServiceResponse : BaseResponse
    {
        /// <summary>
        /// Starts as an empty list, so callers can enumerate it without a null check.
        /// </summary>
        public IList<EmployeeUpdate> EmployeeUpdates { get; set; } = new List<EmployeeUpdate>();
    }
}
