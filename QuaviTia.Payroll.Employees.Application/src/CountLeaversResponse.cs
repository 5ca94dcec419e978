/*
 * Response exposing a Leavers count that only code in this assembly can set.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountLeaversResponse : BaseResponse
    {
        public int Leavers { get; internal set; }
    }
}
