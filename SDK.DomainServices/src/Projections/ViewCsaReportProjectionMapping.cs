using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCsaReport
	/// </summary>
	public class ViewCsaReportProjectionMapping : BaseProjectionMapping<ViewCsaReportEntity, ViewCsaReportProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCsaReportEntity to a ViewCsaReportProjection.
		/// </summary>
		public override Expression<Func<ViewCsaReportEntity, ViewCsaReportProjection>> ToProjection(IState state)
		{
			// Pounds and Pence arrive as two separate members and are copied as they are, never
			// combined here, just as the page, brought-forward and final totals are copied as
			// stored. This stays an expression tree for the provider to translate.
			return domainEntity => new ViewCsaReportProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				Pounds = domainEntity.Pounds,
				Pence = domainEntity.Pence,
				NormalAmount = domainEntity.NormalAmount,
				ActualAmount = domainEntity.ActualAmount,
				NINumber = domainEntity.NINumber,
				CSAReference = domainEntity.CSAReference,
				PageNumber = domainEntity.PageNumber,
				PageTotal = domainEntity.PageTotal,
				BfwdTotal = domainEntity.BfwdTotal,
				FinalTotal = domainEntity.FinalTotal,
				PaymentPeriod = domainEntity.PaymentPeriod
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCsaReportProjection projectedEntity, ref ViewCsaReportEntity domainEntity)
		{
			// Always throws; report rows are read-only, so no entity is built from a projection.
			throw new NotImplementedException();
		}
	}
}
