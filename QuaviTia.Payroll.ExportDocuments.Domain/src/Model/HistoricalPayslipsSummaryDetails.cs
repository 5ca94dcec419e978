/*
 * Lists an employee's name, email and historical payslip count, keyed by a Guid Id and an integer
 * Reference.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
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
