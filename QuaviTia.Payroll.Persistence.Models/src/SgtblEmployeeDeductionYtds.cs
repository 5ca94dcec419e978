/*
 * Holds one stored value for an employee deduction against a tax year end, linked to its
 * SgtblEmployeeDeduction; the class has no behaviour.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeDeductionYTDS
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeDeductionYtds
    {
        public int Reference { get; set; }
        public short Instance { get; set; }
        public int DednReference { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public double? ValueTd { get; set; }

        public virtual SgtblEmployeeDeduction SgtblEmployeeDeduction { get; set; }
    }
}
