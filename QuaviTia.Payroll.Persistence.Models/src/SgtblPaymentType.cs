/*
 * Describes one payment type with its flags, batch order values, variance and minimum-wage
 * settings, and the employee payments that reference it. The constructor starts that collection
 * empty, so a new instance can be added to without a null check.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Marks the entity as excluded from coverage reports.
    /// </summary>
    [ExcludeFromCodeCoverage]
	public class SgtblPaymentType
    {
        public SgtblPaymentType()
        {
            // Starting with an empty HashSet means Add works on a new instance. Duplicates are
            // decided by the equality of SgtblEmployeePayment.
            SgtblEmployeePayment = new HashSet<SgtblEmployeePayment>();
        }

        public int PaymentReference { get; set; }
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
        /// <summary>
        /// There is one nullable batch order per frequency. The class does not check them against
        /// each other, so two types may hold the same order value.
        /// </summary>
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
        /// BasePaymentRef is a nullable int with no navigation property here, so resolving the base
        /// type is left to the caller.
        /// </summary>
        public int? BasePaymentRef { get; set; }
        public string MultiplierDesc { get; set; }
        public bool? IncForTimesheets { get; set; }
        public bool InclRateMinWage { get; set; }
        public bool InclHoursMinWage { get; set; }
        public bool MinWagePremium { get; set; }
        public bool? InclInSalarySac { get; set; }
        public bool? AutoEnrolmentFlag { get; set; }
        public bool? InclPensionableHrs { get; set; }
        public bool? Apcflag { get; set; }
        public bool? Bikflag { get; set; }
        public short? SubType { get; set; }
        public short? TrivialReason { get; set; }
        public bool? UncrystallisedFundsFlag { get; set; }
        public bool? Drflag { get; set; }
        public short? BatchOrderAnnually { get; set; }
        public bool? TerminationPayment { get; set; }

        /// <summary>
        /// The setter is public, so assigning null after construction removes the empty-collection
        /// guarantee.
        /// </summary>
        public virtual ICollection<SgtblEmployeePayment> SgtblEmployeePayment { get; set; }
    }
}
