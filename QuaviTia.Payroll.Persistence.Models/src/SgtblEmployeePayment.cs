/*
 * Holds one payment line for an employee, linked to SgtblEmployeeDetails and to a
 * SgtblPaymentType. It carries default, current and Hol hours, rates, amounts and multipliers,
 * plus a collection of SgtblEmployeePaymentYtds rows.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeePayment
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeePayment
    {
        public SgtblEmployeePayment()
        {
            // Starts the collection empty so rows can be added to a new instance without a null
            // check.
            SgtblEmployeePaymentYtds = new HashSet<SgtblEmployeePaymentYtds>();
        }

        public int Reference { get; set; }
        public short Instance { get; set; }
        public int PaymentReference { get; set; }
        public double? DefaultHrsNo { get; set; }
        public double? DefaultRateAmt { get; set; }
        public double? HrsNoCur { get; set; }
        public double? HrsNoHol { get; set; }
        public double? RateAmtCur { get; set; }
        public double? RateAmtHol { get; set; }
        public double? AmtCur { get; set; }
        public double? AmtHol { get; set; }
        /// <summary>
        /// AmtTotal is stored, not computed: setting AmtCur to 100 and AmtHol to 20 leaves AmtTotal
        /// at whatever it held before.
        /// </summary>
        public double? AmtTotal { get; set; }
        public double? DefaultFactorMultiplier { get; set; }
        public double? FactorMultiplierCur { get; set; }
        public double? FactorMultiplierHol { get; set; }
        public bool? InUse { get; set; }
        public double? RateAmtPreAdjust { get; set; }

        public virtual SgtblPaymentType PaymentReferenceNavigation { get; set; }
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        public virtual ICollection<SgtblEmployeePaymentYtds> SgtblEmployeePaymentYtds { get; set; }
    }
}
