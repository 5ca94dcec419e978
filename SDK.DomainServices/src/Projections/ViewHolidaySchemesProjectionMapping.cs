/*
 * Exposes holiday scheme rows as read-only projections. ToProjection supplies an expression that
 * copies each listed column one to one and passes the caller's IState into every projection, and
 * FromProjection refuses to write a projection back. It carries AutoenrolmentFlag, which the
 * pattern mapping omits, and lacks that mapping's PriorityOrder and SunToSatPattern.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewHolidaySchemesProjectionMapping : BaseProjectionMapping<ViewHolidaySchemesEntity, ViewHolidaySchemesProjection>
    {
        /// <summary>
        /// Builds no objects itself: the lambda runs only when the expression is compiled or
        /// translated, once per source row, and each resulting projection receives the same state
        /// reference.
        /// </summary>
        public override Expression<Func<ViewHolidaySchemesEntity, ViewHolidaySchemesProjection>> ToProjection(IState state)
        {
            // Every property is a plain assignment with no conversion or default, so a null or
            // empty value on the entity stays null or empty on the projection. A new column needs
            // its own line here before it appears on the projection.
            return domainEntity =>
                new ViewHolidaySchemesProjection(state) {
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
                    AutoenrolmentFlag = domainEntity.AutoenrolmentFlag,
                    CCAEOFlag = domainEntity.CCAEOFlag,
                    CTAEOFlag = domainEntity.CTAEOFlag,
                    OtherAttachFlag = domainEntity.OtherAttachFlag,
                    IncludeNatHols = domainEntity.IncludeNatHols,
                    EntitlementPeriod = domainEntity.EntitlementPeriod,
                    SchemeType = domainEntity.SchemeType,
                    AverageWeeks = domainEntity.AverageWeeks,
                    PriorToType = domainEntity.PriorToType,
                    SchemeStartDateType = domainEntity.SchemeStartDateType,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewHolidaySchemesProjection projectedEntity, ref ViewHolidaySchemesEntity domainEntity)
        {
            // Throws NotSupportedException on every call without reading either argument.
            throw new NotSupportedException();
        }
    }
}
