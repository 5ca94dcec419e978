/*
 * Result listing employee details for historical payslips; the collection stays null until
 * assigned.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    using Domain;
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    public class GetHistoricalPayslipsEmployeesResponse : BaseResponse
    {
        public ICollection<HistoricalPayslipsEmployeeDetails> Employees { get; set; }
    }
}
