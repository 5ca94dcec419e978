using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Count Active Employees response
    /// </summary>
     public class CountActiveEmployeesResponse : BaseResponse
    {
        /// <summary>
        /// Count of active employees
        /// </summary>
        public int EmployeeCount { get; set; }
    }
}
