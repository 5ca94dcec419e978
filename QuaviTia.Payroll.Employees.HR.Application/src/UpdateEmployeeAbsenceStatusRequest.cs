/*
 * Plain object naming a company, an absence, an auth token and the status to set on that absence.
 */
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateEmployeeAbsenceStatusRequest
    {
        public string CompanyId { get; set; }
        public string AbsenceId { get; set; }
        public string Token { get; set; }
        public EmployeeAbsenceStatus Status { get; set; }
    }
}
