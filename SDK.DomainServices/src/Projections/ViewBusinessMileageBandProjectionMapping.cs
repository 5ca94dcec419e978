/*
 * Maps a business-mileage band view entity to its projection as an expression tree, copying its
 * reference, band, range bounds and benefit percentage, with the caller's state passed to the
 * projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewBusinessMileageBandProjectionMapping : BaseProjectionMapping<ViewBusinessMileageBandEntity, ViewBusinessMileageBandProjection>
	{
		public override Expression<Func<ViewBusinessMileageBandEntity, ViewBusinessMileageBandProjection>> ToProjection(IState state)
		{
			// MileBandFrom and MileBandTo are copied as they stand, with no check that the range
			// is in order.
			return domainEntity => new ViewBusinessMileageBandProjection(state)
			{
				UID = domainEntity.UID,
				MileReference = domainEntity.MileReference,
				MileBand = domainEntity.MileBand,
				MileBandFrom = domainEntity.MileBandFrom,
				MileBandTo = domainEntity.MileBandTo,
				BenefitPercentage = domainEntity.BenefitPercentage
			};
		}

		public override void FromProjection(ViewBusinessMileageBandProjection projectedEntity, ref ViewBusinessMileageBandEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
