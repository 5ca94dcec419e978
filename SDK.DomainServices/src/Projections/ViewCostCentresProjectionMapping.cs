using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCostCentres
	/// </summary>
	public class ViewCostCentresProjectionMapping : BaseProjectionMapping<ViewCostCentresEntity, ViewCostCentresProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCostCentresEntity to a ViewCostCentresProjection.
		/// </summary>
		public override Expression<Func<ViewCostCentresEntity, ViewCostCentresProjection>> ToProjection(IState state)
		{
			// Only the reference and name are copied with the key; the expression form lets the
			// provider fetch just these three columns, and state goes into each projection.
			return domainEntity => new ViewCostCentresProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				CCReference = domainEntity.CCReference,
				CCName = domainEntity.CCName
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCostCentresProjection projectedEntity, ref ViewCostCentresEntity domainEntity)
		{
			// Always throws; cost centres are read here only, so the ref entity is never touched.
			throw new NotImplementedException();
		}
	}
}
