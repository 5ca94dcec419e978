/*
 * Summarises one employee's historical payslips: identity, name, how many payslips there are, and
 * an email address.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class HistoricalPayslipsSummaryDTO
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public int PayslipsCount { get; set; }
        public string EmailAddress { get; set; }
    }
}
