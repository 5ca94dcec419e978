using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCompanyStats
	/// </summary>
	public class ViewCompanyStatsProjectionMapping : BaseProjectionMapping<ViewCompanyStatsEntity, ViewCompanyStatsProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCompanyStatsEntity to a ViewCompanyStatsProjection.
		/// </summary>
		public override Expression<Func<ViewCompanyStatsEntity, ViewCompanyStatsProjection>> ToProjection(IState state)
		{
			// Each row is copied field by field under the same names; the expression form lets the
			// provider turn this into a select over the view, with state captured and handed to
			// every projection it builds.
			return domainEntity => new ViewCompanyStatsProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				Index = domainEntity.Index,
				Description = domainEntity.Description,
				Week = domainEntity.Week,
				TwoWeek = domainEntity.TwoWeek,
				FourWeek = domainEntity.FourWeek,
				Month = domainEntity.Month,
				Total = domainEntity.Total
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCompanyStatsProjection projectedEntity, ref ViewCompanyStatsEntity domainEntity)
		{
			// Always throws; the stats view is read-only, so no domain entity is built or changed
			// here.
			throw new NotImplementedException();
		}
	}
}
