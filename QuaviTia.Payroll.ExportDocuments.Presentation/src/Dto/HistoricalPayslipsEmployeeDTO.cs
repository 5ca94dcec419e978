/*
 * Lists an employee for historical payslips, with pay frequency, department, cost centre, and hold
 * and leaver flags.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class HistoricalPayslipsEmployeeDTO
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public bool IsOnHold { get; set; }
        /// <summary>
        /// Both leaver flags are computed against a process date passed in the mapping options;
        /// without one they stay false.
        /// </summary>
        public bool IsCurrentYearLeaver { get; set; }
        public bool IsHistoricalLeaver { get; set;}
    }
}
