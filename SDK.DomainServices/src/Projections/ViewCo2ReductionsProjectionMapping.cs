/*
 * Maps a CO2 reductions view entity to its projection as an expression tree, copying an emission
 * value, a reduction percentage, two adjustment percentages and the tax-year end, with the
 * caller's state passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewCo2ReductionsProjectionMapping : BaseProjectionMapping<ViewCo2ReductionsEntity, ViewCo2ReductionsProjection>
	{
		public override Expression<Func<ViewCo2ReductionsEntity, ViewCo2ReductionsProjection>> ToProjection(IState state)
		{
			// No adjustment is applied here, so the projection holds the same figures as the
			// entity.
			return domainEntity => new ViewCo2ReductionsProjection(state)
			{
				UID = domainEntity.UID,
				Emission = domainEntity.Emission,
				ReductionPerc = domainEntity.ReductionPerc,
				DieselAdjPerc = domainEntity.DieselAdjPerc,
				EuroIVPre2006AdjPerc = domainEntity.EuroIVPre2006AdjPerc,
				EndOfTaxYear = domainEntity.EndOfTaxYear
			};
		}

		public override void FromProjection(ViewCo2ReductionsProjection projectedEntity, ref ViewCo2ReductionsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
