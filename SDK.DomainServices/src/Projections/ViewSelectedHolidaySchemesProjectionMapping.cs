/*
 * Produces the read-side projection for holiday schemes. ToProjection yields an expression tree
 * that constructs ViewSelectedHolidaySchemesProjection with the caller's IState and copies each
 * listed entity property into the property of the same name. FromProjection refuses the opposite
 * direction.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedHolidaySchemesProjectionMapping : BaseProjectionMapping<ViewSelectedHolidaySchemesEntity, ViewSelectedHolidaySchemesProjection>
	{
		public override Expression<Func<ViewSelectedHolidaySchemesEntity, ViewSelectedHolidaySchemesProjection>> ToProjection(IState state)
		{
			// Pairs are matched only by name and copied without conversion. AccrualMethod and
			// AccrueMethod both appear, and AutoenrolmentFlag keeps its lowercase e; each is
			// carried exactly as spelled. A renamed or added entity property needs its own line
			// here before it reaches the projection.
			return domainEntity => new ViewSelectedHolidaySchemesProjection(state)
			{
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
				PriorityOrder = domainEntity.PriorityOrder,
				SunToSatPattern = domainEntity.SunToSatPattern,
			};
		}
		
		/// <summary>
		/// Always throws NotSupportedException, so this mapping cannot update a
		/// ViewSelectedHolidaySchemesEntity from a projection.
		/// </summary>
		public override void FromProjection(ViewSelectedHolidaySchemesProjection projectedEntity, ref ViewSelectedHolidaySchemesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
