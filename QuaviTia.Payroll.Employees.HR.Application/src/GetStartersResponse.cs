/*
 * Result of the starters query; the constructor presets an empty list, so a failed handler still
 * returns a list rather than null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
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
