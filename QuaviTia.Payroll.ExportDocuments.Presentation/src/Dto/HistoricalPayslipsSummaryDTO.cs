/*
 * Summarises an employee's historical payslips as a count, alongside identity fields and an email
 * address, mapped from HistoricalPayslipsSummaryDetails.
 */
using System;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class HistoricalPayslipsSummaryDTO
    {
        public Guid Uuid { get; set; }
        public int                  Reference { get; set; }
        public string               Surname { get; set; }    
        public string               Forename { get; set; }
        public int PayslipsCount { get; set; }
        public string               EmailAddress { get; set; }
    }
}
