/*
 * Employee limit from the licencing service, which is 0 when the lookup failed.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetEmployeeLimitResponse : BaseResponse
    {
        public int EmployeeLimit { get; set; }
        public GetEmployeeLimitResponse() { }
    }
}
