/*
 * Holds one stored value for an employee payment against a tax year end, linked to its
 * SgtblEmployeePayment.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeePaymentYTDS
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeePaymentYtds
    {
        public int Reference { get; set; }
        public short Instance { get; set; }
        public int PaymentReference { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public double? ValueTd { get; set; }

        public virtual SgtblEmployeePayment SgtblEmployeePayment { get; set; }
    }
}
