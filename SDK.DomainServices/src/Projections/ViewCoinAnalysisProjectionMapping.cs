/*
 * Maps a coin-analysis view entity to its projection as an expression tree, copying its reference,
 * value, display flag and MinReq, with the caller's state passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewCoinAnalysisProjectionMapping : BaseProjectionMapping<ViewCoinAnalysisEntity, ViewCoinAnalysisProjection>
	{
		public override Expression<Func<ViewCoinAnalysisEntity, ViewCoinAnalysisProjection>> ToProjection(IState state)
		{
			// ShowCoinFlag is copied, not applied, so hiding coins is left to whatever reads the
			// projection.
			return domainEntity => new ViewCoinAnalysisProjection(state)
			{
				UID = domainEntity.UID,
				CoinReference = domainEntity.CoinReference,
				CoinValue = domainEntity.CoinValue,
				ShowCoinFlag = domainEntity.ShowCoinFlag,
				MinReq = domainEntity.MinReq
			};
		}

		public override void FromProjection(ViewCoinAnalysisProjection projectedEntity, ref ViewCoinAnalysisEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
