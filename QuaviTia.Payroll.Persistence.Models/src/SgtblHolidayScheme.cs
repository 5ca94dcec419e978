/*
 * Defines a holiday scheme with limits, accrual settings, funding and deduction options, and
 * flags. It owns a collection of SgtblAdditionalHoliday entries. The constructor seeds that
 * collection so it starts empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblHolidayScheme
    {
        /// <summary>
        /// Starts SgtblAdditionalHoliday as an empty HashSet so a new scheme can take entries at
        /// once without a null check.
        /// </summary>
        public SgtblHolidayScheme()
        {
            SgtblAdditionalHoliday = new HashSet<SgtblAdditionalHoliday>();
        }

        public short HolReference { get; set; }
        public string HolDescription { get; set; }
        public double? MaxDays { get; set; }
        public double? MinMths { get; set; }
        public bool? DaysCfflag { get; set; }
        /// <summary>
        /// AccrualMethod (string), AccrueMethod (nullable int) and AccrueMethodText (string) are
        /// three separate properties, so setting one leaves the others unchanged.
        /// </summary>
        public string AccrualMethod { get; set; }
        public bool? IncludeStartPrdFlag { get; set; }
        public bool? IncludeCurrentPrdFlag { get; set; }
        public bool? ShowWarningFlag { get; set; }
        public bool? DaysAdvFlag { get; set; }
        public DateTime? PatternStartDate { get; set; }
        public int? AccrueMethod { get; set; }
        public double? DefaultValue { get; set; }
        /// <summary>
        /// Unlike the bool? flags above, these bool flags always have a value and default to false.
        /// </summary>
        public bool SchemeFundedByEe { get; set; }
        public bool DeductFromGross { get; set; }
        public bool IncludeHolidayPay { get; set; }
        public string AccrueMethodText { get; set; }
        public bool PensnFlag { get; set; }
        public bool Avcflag { get; set; }
        public bool Ccaeoflag { get; set; }
        public bool Ctaeoflag { get; set; }
        public bool OtherAttachFlag { get; set; }
        public bool? IncludeNatHols { get; set; }
        public int? EntitlementPeriod { get; set; }
        public int? SchemeType { get; set; }
        public int? AverageWeeks { get; set; }
        public int? PriorToType { get; set; }
        public int? SchemeStartDateType {get; set; }
        public bool AutoEnrolmentFlag { get; set; }
        public bool? Apcflag { get; set; }

        /// <summary>
        /// The setter can replace the set made in the constructor, including with null, so code
        /// that assigns here gives up the empty-collection guarantee.
        /// </summary>
        public virtual ICollection<SgtblAdditionalHoliday> SgtblAdditionalHoliday { get; set; }
    }
}
