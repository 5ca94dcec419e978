/*
 * Summary entity for one employee's payslip: identity, gross and net pay, pay frequency, and flags
 * for paying by net and for online document registration. Unlike PayslipsFullDetails, its amounts
 * are non-nullable doubles that default to 0.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class PayslipsSummaryDetails : IEntity
    {
        public System.Guid Id { get; set; }
        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        public double GrossPay { get; set; }
        public double NetPay { get; set; }
        public bool PayByNet { get; set; }
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
    }
}
