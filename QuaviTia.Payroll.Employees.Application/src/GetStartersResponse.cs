/*
 * Response holding combined employee records; CombinedEmployees starts as an empty list until a
 * handler fills it.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetStartersResponse : BaseResponse
    {
        public GetStartersResponse()
        {
            CombinedEmployees = new List<CombinedEmployee>();
        }

        public List<CombinedEmployee> CombinedEmployees { get; internal set; }
    }
}
