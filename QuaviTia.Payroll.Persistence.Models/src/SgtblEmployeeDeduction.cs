/*
 * Holds one deduction set up for an employee, linked to its deduction type and to the employee,
 * and owns its per-year rows. Hours, rates and amounts appear as current, Hol and total variants,
 * all as nullable doubles.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeDeduction
    {
        public SgtblEmployeeDeduction()
        {
            // The empty HashSet lets a new deduction take year rows without a null check; it
            // compares rows by reference.
            SgtblEmployeeDeductionYtds = new HashSet<SgtblEmployeeDeductionYtds>();
        }

        public int Reference { get; set; }
        public short Instance { get; set; }
        public int DednReference { get; set; }
        public double? DefaultHrsNo { get; set; }
        public double? DefaultRateAmt { get; set; }
        public double? HrsNoCur { get; set; }
        public double? HrsNoHol { get; set; }
        public double? RateAmtCur { get; set; }
        public double? RateAmtHol { get; set; }
        public double? AmtCur { get; set; }
        public double? AmtHol { get; set; }
        public double? AmtTotal { get; set; }
        /// <summary>
        /// InUse is bool?, so null is a separate value from false.
        /// </summary>
        public bool? InUse { get; set; }
        public double? TotalToDeduct { get; set; }

        public virtual SgtblDeductionType DednReferenceNavigation { get; set; }
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        public virtual ICollection<SgtblEmployeeDeductionYtds> SgtblEmployeeDeductionYtds { get; set; }
    }
}
