/*
 * Response carrying a starter count that only this assembly can set.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountStartersResponse : BaseResponse
    {
        public int Starters { get; internal set; }
    }
}
