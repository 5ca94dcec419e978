using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// UpdatedPerson is the payroll record the HR service was set back to; null when payroll has
    /// no record of the employee.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollResponse : BaseResponse
    {
        public Person UpdatedPerson { get; set; }
    }
}
