/*
 * Maps a CO2 non-approved reductions view entity to its projection as an expression tree, copying
 * a CCFrom to CCTo range, three percentage values and the tax-year end, with the caller's state
 * passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewCo2NonAppReductionsProjectionMapping : BaseProjectionMapping<ViewCo2NonAppReductionsEntity, ViewCo2NonAppReductionsProjection>
	{
		public override Expression<Func<ViewCo2NonAppReductionsEntity, ViewCo2NonAppReductionsProjection>> ToProjection(IState state)
		{
			// Each percentage is copied raw, so its scale is whatever the entity stores.
			return domainEntity => new ViewCo2NonAppReductionsProjection(state)
			{
				UID = domainEntity.UID,
				CCFrom = domainEntity.CCFrom,
				CCTo = domainEntity.CCTo,
				NonApprovedPerc = domainEntity.NonApprovedPerc,
				Pre1998Perc = domainEntity.Pre1998Perc,
				NonApprovedDieselPerc = domainEntity.NonApprovedDieselPerc,
				EndOfTaxYear = domainEntity.EndOfTaxYear
			};
		}

		public override void FromProjection(ViewCo2NonAppReductionsProjection projectedEntity, ref ViewCo2NonAppReductionsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
