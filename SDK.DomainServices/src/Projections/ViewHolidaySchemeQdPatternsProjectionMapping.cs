/*
 * Turns holiday scheme pattern rows into projections for reading only. ToProjection builds an
 * expression tree that copies each listed property straight across and hands every projection the
 * IState given to the call, while FromProjection rejects any write-back. Besides the shared scheme
 * settings it carries PriorityOrder and SunToSatPattern but no AutoenrolmentFlag, so it is not
 * interchangeable with the plain holiday scheme mapping.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewHolidaySchemeQdPatternsProjectionMapping : BaseProjectionMapping<ViewHolidaySchemeQdPatternsEntity, ViewHolidaySchemeQdPatternsProjection>
    {
        /// <summary>
        /// Returns an expression rather than a compiled delegate, so a LINQ provider can translate
        /// it inside a Select, or a caller can Compile it for in-memory objects. The state argument
        /// is captured once and shared by every projection built from the result.
        /// </summary>
        public override Expression<Func<ViewHolidaySchemeQdPatternsEntity, ViewHolidaySchemeQdPatternsProjection>> ToProjection(IState state)
        {
            // Values are copied as stored: AccrualMethod, AccrueMethod and AccrueMethodText are
            // each read on their own, and nothing here checks that they agree or derives one from
            // another.
            return domainEntity =>
                new ViewHolidaySchemeQdPatternsProjection(state) {
                    UID = domainEntity.UID,
                    HolReference = domainEntity.HolReference,
                    HolDescription = domainEntity.HolDescription,
                    MaxDays = domainEntity.MaxDays,
                    MinMths = domainEntity.MinMths,
                    DaysCFFlag = domainEntity.DaysCFFlag,
                    AccrualMethod = domainEntity.AccrualMethod,
                    IncludeStartPrdFlag = domainEntity.IncludeStartPrdFlag,
                    IncludeCurrentPrdFlag = domainEntity.IncludeCurrentPrdFlag,
                    ShowWarningFlag = domainEntity.ShowWarningFlag,
                    DaysAdvFlag = domainEntity.DaysAdvFlag,
                    PatternStartDate = domainEntity.PatternStartDate,
                    AccrueMethod = domainEntity.AccrueMethod,
                    DefaultValue = domainEntity.DefaultValue,
                    SchemeFundedByEE = domainEntity.SchemeFundedByEE,
                    DeductFromGross = domainEntity.DeductFromGross,
                    IncludeHolidayPay = domainEntity.IncludeHolidayPay,
                    AccrueMethodText = domainEntity.AccrueMethodText,
                    PensnFlag = domainEntity.PensnFlag,
                    AVCFlag = domainEntity.AVCFlag,
                    APCFlag = domainEntity.APCFlag,
                    CCAEOFlag = domainEntity.CCAEOFlag,
                    CTAEOFlag = domainEntity.CTAEOFlag,
                    OtherAttachFlag = domainEntity.OtherAttachFlag,
                    IncludeNatHols = domainEntity.IncludeNatHols,
                    EntitlementPeriod = domainEntity.EntitlementPeriod,
                    SchemeType = domainEntity.SchemeType,
                    AverageWeeks = domainEntity.AverageWeeks,
                    PriorToType = domainEntity.PriorToType,
                    SchemeStartDateType = domainEntity.SchemeStartDateType,
                    PriorityOrder = domainEntity.PriorityOrder,
                    SunToSatPattern = domainEntity.SunToSatPattern,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewHolidaySchemeQdPatternsProjection projectedEntity, ref ViewHolidaySchemeQdPatternsEntity domainEntity)
        {
            // Always throws, whatever is passed, and leaves domainEntity unchanged, so an update
            // path that calls this mapping fails instead of saving.
            throw new NotSupportedException();
        }
    }
}
