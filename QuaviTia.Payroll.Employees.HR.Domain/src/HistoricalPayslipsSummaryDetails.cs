/*
 * Summarises one employee's historical payslips: id, reference, name and email, with PayslipsCount
 * giving how many there are.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class HistoricalPayslipsSummaryDetails : IEntity
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public int PayslipsCount { get; set; }
        public string EmailAddress { get; set; }
    }
}
