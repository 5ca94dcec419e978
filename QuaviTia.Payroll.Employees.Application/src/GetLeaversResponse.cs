/*
 * Response carrying a list of CombinedEmployee entries, which any caller can replace.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetLeaversResponse : BaseResponse
    {
        public GetLeaversResponse()
        {
            // Starts empty rather than null, so a response that nothing fills still enumerates
            // safely.
            CombinedEmployees = new List<CombinedEmployee>();
        }

        public List<CombinedEmployee> CombinedEmployees { get; set; }
    }
}
