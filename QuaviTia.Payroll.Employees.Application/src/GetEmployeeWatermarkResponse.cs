/*
 * Response carrying employee watermarks. The list starts empty, but the handler sets it to null
 * when the query fails.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeeWatermarkResponse : BaseResponse
    {
        public GetEmployeeWatermarkResponse()
        {
            EmployeeWatermarks = new List<EmployeeWatermark>();
        }

        public IList<EmployeeWatermark> EmployeeWatermarks { get; set; }
    }
}
