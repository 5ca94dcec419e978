using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// UpdatedPerson is the payroll record as it stands after the import.
    /// </summary>
    public class ImportEmployeeUpdateToPayrollResponse : BaseResponse
    {
        public Person UpdatedPerson { get; set; }
    }
}
