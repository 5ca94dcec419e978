/*
 * Carries each cached employee update paired with the payroll record it would change.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetUpdatedEmployeesResponse : BaseResponse
    {
        public GetUpdatedEmployeesResponse()
        {
            // Starts empty, so a response with no updates still holds a list.
            CombinedEmployees = new List<CombinedEmployee>();
        }

        public List<CombinedEmployee> CombinedEmployees { get; set; }
    }
}
