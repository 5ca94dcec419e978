/*
 * Holds one row of a deduction-type view as a projected domain entity. It carries a reference and
 * status, a description, hours and rate, a run of nullable int flags, a batch order for each pay
 * frequency and a set of variance fields. EntityType ties the projection to
 * ViewDeductionTypesEntity. Clone builds a second instance over the same State with every property
 * copied, and GetHashCode feeds those same properties through the inherited Hash helper. Clone and
 * GetHashCode each list all 32 properties in the same order, so a new property has to be added to
 * both.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    using System;

    /// <summary>
    /// Keyed by ViewDeductionTypesIdentifier through the generic base. No identifier property is
    /// among the values copied by Clone or hashed below.
    /// </summary>
    public class ViewDeductionTypesProjection : BaseProjectedDomainEntity<ViewDeductionTypesIdentifier>
    {
        /// <summary>
        /// The state object goes straight to the base constructor and nothing else is set here. The
        /// nullable properties therefore start as null, and DednReference starts at 0.
        /// </summary>
        public ViewDeductionTypesProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// DednReference is the only value-type property here without a question mark, so an unset
        /// instance reports 0 for it rather than null.
        /// </summary>
        public virtual int DednReference { get; set; }

        public virtual string Status { get; set; }

        public virtual string Description { get; set; }

        /// <summary>
        /// HrsNo and RateAmt are nullable doubles, so a missing value (null) stays distinct from a
        /// real 0.
        /// </summary>
        public virtual double? HrsNo { get; set; }

        public virtual double? RateAmt { get; set; }

        /// <summary>
        /// The flag-like properties are int? rather than bool, so nothing in this class limits them
        /// to two values.
        /// </summary>
        public virtual int? TaxFlag { get; set; }

        public virtual int? NICFlag { get; set; }

        public virtual int? PensnFlag { get; set; }

        public virtual int? CCAEOFlag { get; set; }

        public virtual int? CTAEOFlag { get; set; }

        public virtual int? OtherAttachFlag { get; set; }

        public virtual short? CustomReportOrder { get; set; }

        public virtual int? AVCFlag { get; set; }

        public virtual int? APCFlag { get; set; }

        public virtual int? IncludePensionableHoursFlag { get; set; }

        public virtual int? AutoenrolmentFlag { get; set; }

        /// <summary>
        /// One batch order for each pay frequency, each held as short? like CustomReportOrder.
        /// </summary>
        public virtual short? BatchOrderWeekly { get; set; }

        public virtual short? BatchOrderTwoWeekly { get; set; }

        public virtual short? BatchOrderFourWeekly { get; set; }

        public virtual short? BatchOrderMonthly { get; set; }

        public virtual int? AutoAdv { get; set; }

        public virtual int? HolidayAccrual { get; set; }

        public virtual int? ClearYE { get; set; }

        public virtual int? Inc12Week { get; set; }

        public virtual short? ERPays { get; set; }

        public virtual int? IncForVariance { get; set; }

        public virtual int? VarianceType { get; set; }

        public virtual double? VarianceAmount { get; set; }

        /// <summary>
        /// The text form of the variance type is stored separately from the numeric VarianceType,
        /// and nothing in this class keeps the two in step.
        /// </summary>
        public virtual string VarianceTypeText { get; set; }

        public virtual int? InclRateMinWage { get; set; }

        public virtual int? InclHoursMinWage { get; set; }

        public virtual int? IncForTimesheets { get; set; }

        /// <summary>
        /// Fixed for the class rather than chosen per instance, so every deduction-type projection
        /// reports the same entity type.
        /// </summary>
        public override Type EntityType => typeof(ViewDeductionTypesEntity);

        /// <summary>
        /// Every property is a value type, a nullable value type or a string, so the copy holds its
        /// own values. The only thing it shares with the original is the State it is constructed
        /// over.
        /// </summary>
        public override object Clone()
        {
            // The object initializer runs after the constructor, so these copied values overwrite
            // anything set while the base was being constructed.
            return new ViewDeductionTypesProjection(State)
                   {
                       DednReference          = DednReference,
                       Status                 = Status,
                       Description            = Description,
                       HrsNo                  = HrsNo,
                       RateAmt                = RateAmt,
                       TaxFlag                = TaxFlag,
                       NICFlag                = NICFlag,
                       PensnFlag              = PensnFlag,
                       CCAEOFlag              = CCAEOFlag,
                       CTAEOFlag              = CTAEOFlag,
                       OtherAttachFlag        = OtherAttachFlag,
                       CustomReportOrder      = CustomReportOrder,
                       AVCFlag                = AVCFlag,
                       APCFlag                = APCFlag,
                       IncludePensionableHoursFlag = IncludePensionableHoursFlag,
                       AutoenrolmentFlag      = AutoenrolmentFlag,
                       BatchOrderWeekly       = BatchOrderWeekly,
                       BatchOrderTwoWeekly    = BatchOrderTwoWeekly,
                       BatchOrderFourWeekly   = BatchOrderFourWeekly,
                       BatchOrderMonthly      = BatchOrderMonthly,
                       AutoAdv                = AutoAdv,
                       HolidayAccrual         = HolidayAccrual,
                       ClearYE                = ClearYE,
                       Inc12Week              = Inc12Week,
                       ERPays                 = ERPays,
                       IncForVariance         = IncForVariance,
                       VarianceType           = VarianceType,
                       VarianceAmount         = VarianceAmount,
                       VarianceTypeText       = VarianceTypeText,
                       InclRateMinWage        = InclRateMinWage,
                       InclHoursMinWage       = InclHoursMinWage,
                       IncForTimesheets       = IncForTimesheets
                   };
        }

        /// <summary>
        /// Each property is passed to the inherited Hash together with the running result, in the
        /// same order as in Clone.
        /// </summary>
        public override int GetHashCode()
        {
            // Starting value; each Hash call below receives this variable by reference and can
            // update it in place.
            var hash = 37;

            // A property missing from this list cannot influence the result, so two instances that
            // differ only in that property would hash alike.
            Hash(ref hash, DednReference);
            Hash(ref hash, Status);
            Hash(ref hash, Description);
            Hash(ref hash, HrsNo);
            Hash(ref hash, RateAmt);
            Hash(ref hash, TaxFlag);
            Hash(ref hash, NICFlag);
            Hash(ref hash, PensnFlag);
            Hash(ref hash, CCAEOFlag);
            Hash(ref hash, CTAEOFlag);
            Hash(ref hash, OtherAttachFlag);
            Hash(ref hash, CustomReportOrder);
            Hash(ref hash, AVCFlag);
            Hash(ref hash, APCFlag);
            Hash(ref hash, IncludePensionableHoursFlag);
            Hash(ref hash, AutoenrolmentFlag);
            Hash(ref hash, BatchOrderWeekly);
            Hash(ref hash, BatchOrderTwoWeekly);
            Hash(ref hash, BatchOrderFourWeekly);
            Hash(ref hash, BatchOrderMonthly);
            Hash(ref hash, AutoAdv);
            Hash(ref hash, HolidayAccrual);
            Hash(ref hash, ClearYE);
            Hash(ref hash, Inc12Week);
            Hash(ref hash, ERPays);
            Hash(ref hash, IncForVariance);
            Hash(ref hash, VarianceType);
            Hash(ref hash, VarianceAmount);
            Hash(ref hash, VarianceTypeText);
            Hash(ref hash, InclRateMinWage);
            Hash(ref hash, InclHoursMinWage);
            Hash(ref hash, IncForTimesheets);

            // The value left after the last Hash call is returned as it stands, with no masking or
            // further mixing.
            return hash;
        }
    }
}
