using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCompanyQdPatterns
	/// </summary>
	public class ViewCompanyQdPatternsProjectionMapping : BaseProjectionMapping<ViewCompanyQdPatternsEntity, ViewCompanyQdPatternsProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCompanyQdPatternsEntity to a ViewCompanyQdPatternsProjection.
		/// </summary>
		public override Expression<Func<ViewCompanyQdPatternsEntity, ViewCompanyQdPatternsProjection>> ToProjection(IState state)
		{
			// Only three members are copied, each under its own name; this stays an expression
			// tree so the query provider selects just these columns from the view, and state is
			// handed to every projection created.
			return domainEntity => new ViewCompanyQdPatternsProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				QDayReference = domainEntity.QDayReference,
				SunToSatPattern = domainEntity.SunToSatPattern
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCompanyQdPatternsProjection projectedEntity, ref ViewCompanyQdPatternsEntity domainEntity)
		{
			// Always throws, because a view row cannot be written back through this mapping; the
			// ref argument is never touched.
			throw new NotImplementedException();
		}
	}
}
