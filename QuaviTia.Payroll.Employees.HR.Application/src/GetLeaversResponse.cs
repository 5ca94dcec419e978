/*
 * Returns a list of combined employee records along with whatever the base response carries; the
 * list starts empty rather than null.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetLeaversResponse : BaseResponse
    {
        public GetLeaversResponse()
        {
            CombinedEmployees = new List<CombinedEmployee>();
        }

        public List<CombinedEmployee> CombinedEmployees { get; set; }
    }
}
