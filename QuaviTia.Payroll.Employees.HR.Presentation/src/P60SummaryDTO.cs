/*
 * Describes one employee in a P60 summary list: identity, works number, names, department, cost
 * centre, pay frequency and online-documents registration.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class P60SummaryDTO
    {
        public Guid Uuid { get; set; }
        public int Reference { get; set; }
        public string WorksNumber { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public string Department { get; set; }
        public string CostCentre { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
    }
}
