using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// UpdatedPerson is the payroll record the service is to be set back to (null when payroll has
    /// none); StatusList the rejected status to send back to the service for the update.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollResponse : BaseResponse
    {
        public Person UpdatedPerson { get; set; }

        public List<StarterLeaverStatus> StatusList { get; set; } = new List<StarterLeaverStatus>();
    }
}
