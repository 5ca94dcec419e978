using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// UpdatedPerson is the payroll record after the import; StatusList the statuses to send back
    /// to the service for the update and any older updates of the same employee.
    /// </summary>
    public class ImportEmployeeUpdateToPayrollResponse : BaseResponse
    {
        public Person UpdatedPerson { get; set; }

        public List<StarterLeaverStatus> StatusList { get; set; } = new List<StarterLeaverStatus>();
    }
}
