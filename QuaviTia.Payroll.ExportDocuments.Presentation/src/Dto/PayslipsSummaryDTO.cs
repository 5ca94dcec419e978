/*
 * Summarises an employee's payslip: gross and net pay as doubles, pay frequency and
 * online-documents registration. PayslipsSummaryProfile copies the model's Id into Uuid, and the
 * other members map by matching name.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class PayslipsSummaryDTO
    {
        public Guid Uuid { get; set; }
        public int                  Reference { get; set; }
        public string               Surname { get; set; }    
        public string               Forename { get; set; }    
        public double               GrossPay { get; set; }    
        public double               NetPay { get; set; }    
        public EmployeePaymentPeriod PaymentFrequency { get; set; }
        public bool RegisteredForOnlineDocuments { get; set; }
    }
}
