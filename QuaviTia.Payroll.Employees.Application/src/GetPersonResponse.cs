/*
 * Response carrying one employee watermark, null when none matched or the lookup failed.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetPersonResponse : BaseResponse
    {
        public EmployeeWatermark EmployeeWatermark { get; set; }
    }
}
