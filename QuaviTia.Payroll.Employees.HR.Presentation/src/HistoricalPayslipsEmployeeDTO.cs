/*
 * Describes one employee in a historical payslips list: identity, names, pay frequency,
 * department, cost centre, and hold and leaver flags.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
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
        /// HistoricalPayslipsEmployeeProfile sets both leaver flags only when a process date is
        /// supplied; otherwise they stay false.
        /// </summary>
        public bool IsCurrentYearLeaver { get; set; }

        public bool IsHistoricalLeaver { get; set; }
    }
}
