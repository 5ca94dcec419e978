/*
 * Maps an attachment-bands view entity, which holds earnings bands, deduction settings and type
 * details, to its projection as an expression tree; the projection gets the caller's state.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAttachmentBandsProjectionMapping : BaseProjectionMapping<ViewAttachmentBandsEntity, ViewAttachmentBandsProjection>
	{
		public override Expression<Func<ViewAttachmentBandsEntity, ViewAttachmentBandsProjection>> ToProjection(IState state)
		{
			// Every member is copied unchanged, so Deduction keeps its raw value whether or not
			// IsPercentage is set, and the order of AttachEarningsFrom and AttachEarningsTo is not
			// checked here. Members not listed stay as the projection's constructor leaves them.
			return domainEntity => new ViewAttachmentBandsProjection(state)
			{
				UID = domainEntity.UID,
				AttachReference = domainEntity.AttachReference,
				PayPeriod = domainEntity.PayPeriod,
				EffectiveFrom = domainEntity.EffectiveFrom,
				AttachEarningsFrom = domainEntity.AttachEarningsFrom,
				AttachEarningsTo = domainEntity.AttachEarningsTo,
				Deduction = domainEntity.Deduction,
				IsPercentage = domainEntity.IsPercentage,
				MinimumDeduction = domainEntity.MinimumDeduction,
				DefaultDescription = domainEntity.DefaultDescription,
				AltDescription = domainEntity.AltDescription,
				AttType = domainEntity.AttType,
				CalcStatus = domainEntity.CalcStatus,
				CustomReportOrder = domainEntity.CustomReportOrder,
				AdminCharged = domainEntity.AdminCharged,
				AdminCost = domainEntity.AdminCost
			};
		}

		public override void FromProjection(ViewAttachmentBandsProjection projectedEntity, ref ViewAttachmentBandsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}
}
