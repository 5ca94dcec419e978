/*
 * Holds one loan for an employee, tied to SgtblEmployeeDetails and to a SgtblLoanType through two
 * navigations, with its amount, start date, status, and paid and to-pay figures.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeLoan
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeLoan
    {
        public int Reference { get; set; }
        public int LoanReference { get; set; }
        public int Instance { get; set; }
        public double? Amount { get; set; }
        public double? Ndr { get; set; }
        public DateTime? StartDate { get; set; }
        public double? AmountPaidTd { get; set; }
        public int? Status { get; set; }
        /// <summary>
        /// Cur and Hol amounts are stored apart from AmountPaidTd; nothing here adds them into it
        /// or checks them against Amount.
        /// </summary>
        public double? AmtPaidCur { get; set; }
        public double? AmtPaidHol { get; set; }
        public double? AmtToPayCur { get; set; }
        public double? AmtToPayHol { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        public virtual SgtblLoanType LoanReferenceNavigation { get; set; }
    }
}
