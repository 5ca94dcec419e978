/*
 * Maps ViewSspBandsEntity to ViewSspBandsProjection one way only. It copies the band fields for
 * the current year and their PrvYr counterparts, together with EndOfTaxYear.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSspBandsProjectionMapping : BaseProjectionMapping<ViewSspBandsEntity, ViewSspBandsProjection>
	{
		public override Expression<Func<ViewSspBandsEntity, ViewSspBandsProjection>> ToProjection(IState state)
		{
			// Current and PrvYr values stay in separate properties. For example, SSPRate and
			// SSPRatePrvYr each copy from their own entity field, with no comparison or fallback
			// between them.
			return domainEntity => new ViewSspBandsProjection(state)
			{
				UID = domainEntity.UID,
				SSPBandReference = domainEntity.SSPBandReference,
				SSPBand = domainEntity.SSPBand,
				SSPRate = domainEntity.SSPRate,
				SSPFrom = domainEntity.SSPFrom,
				SSPTo = domainEntity.SSPTo,
				SSPBandPrvYr = domainEntity.SSPBandPrvYr,
				SSPRatePrvYr = domainEntity.SSPRatePrvYr,
				SSPFromPrvYr = domainEntity.SSPFromPrvYr,
				SSPToPrvYr = domainEntity.SSPToPrvYr,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
			};
		}
		
		public override void FromProjection(ViewSspBandsProjection projectedEntity, ref ViewSspBandsEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
