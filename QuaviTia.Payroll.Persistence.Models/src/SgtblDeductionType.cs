/*
 * Describes one deduction type together with the employee deductions that use it, held in
 * SgtblEmployeeDeduction.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblDeductionType Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblDeductionType
    {
        /// <summary>
        /// The constructor seeds the collection with an empty HashSet so callers can add to it or
        /// enumerate it without a null check; a set built with the default comparer skips an item
        /// equal to one already present, so adding the same instance twice keeps a single copy.
        /// </summary>
        public SgtblDeductionType()
        {
            SgtblEmployeeDeduction = new HashSet<SgtblEmployeeDeduction>();
        }

        public int DednReference { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public double? HrsNo { get; set; }
        public double? RateAmt { get; set; }
        public bool TaxFlag { get; set; }
        public bool Nicflag { get; set; }
        public bool PensnFlag { get; set; }
        public bool Ccaeoflag { get; set; }
        public bool Ctaeoflag { get; set; }
        public bool OtherAttachFlag { get; set; }
        public short? CustomReportOrder { get; set; }
        public bool Avcflag { get; set; }
        public short? BatchOrderWeekly { get; set; }
        public short? BatchOrderTwoWeekly { get; set; }
        public short? BatchOrderFourWeekly { get; set; }
        public short? BatchOrderMonthly { get; set; }
        public bool? AutoAdv { get; set; }
        public bool? HolidayAccrual { get; set; }
        public bool? ClearYe { get; set; }
        public bool? Inc12Week { get; set; }
        public short? Erpays { get; set; }
        public bool? IncForVariance { get; set; }
        public int? VarianceType { get; set; }
        public double? VarianceAmount { get; set; }
        public string VarianceTypeText { get; set; }
        /// <summary>
        /// InclRateMinWage, InclHoursMinWage and IncForTimesheets are plain bools, false by default
        /// with no null state, unlike the nullable flags around them.
        /// </summary>
        public bool InclRateMinWage { get; set; }
        public bool InclHoursMinWage { get; set; }
        public bool IncForTimesheets { get; set; }
        public bool? SalarySacrifice { get; set; }
        public bool? ChildCareVoucher { get; set; }
        public bool? AutoEnrolmentFlag { get; set; }
        public bool? InclPensionableHrs { get; set; }
        public bool? Apcflag { get; set; }
        public short? BatchOrderAnnually { get; set; }

        /// <summary>
        /// The property has a public setter, so after construction it can still be replaced with
        /// null or with a collection of another kind.
        /// </summary>
        public virtual ICollection<SgtblEmployeeDeduction> SgtblEmployeeDeduction { get; set; }
    }
}
