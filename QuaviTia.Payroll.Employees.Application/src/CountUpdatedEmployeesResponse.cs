/*
 * Returns how many employees have updates in the import cache.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountUpdatedEmployeesResponse : BaseResponse
    {
        public int UpdatedEmployees { get; set; }
    }
}
