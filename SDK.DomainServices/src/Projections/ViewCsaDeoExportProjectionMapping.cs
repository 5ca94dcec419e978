using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCsaDeoExport
	/// </summary>
	public class ViewCsaDeoExportProjectionMapping : BaseProjectionMapping<ViewCsaDeoExportEntity, ViewCsaDeoExportProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCsaDeoExportEntity to a ViewCsaDeoExportProjection.
		/// </summary>
		public override Expression<Func<ViewCsaDeoExportEntity, ViewCsaDeoExportProjection>> ToProjection(IState state)
		{
			// The export rows are copied unchanged, and tax week, tax month and payment period are
			// carried through as they stand, with nothing derived here. This stays an expression
			// tree so the provider can translate the field reads into a select.
			return domainEntity => new ViewCsaDeoExportProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				ProcessDate = domainEntity.ProcessDate,
				TaxYearStart = domainEntity.TaxYearStart,
				TaxWeek = domainEntity.TaxWeek,
				TaxMonth = domainEntity.TaxMonth,
				PaymentPeriod = domainEntity.PaymentPeriod,
				CsaExportPerformed = domainEntity.CsaExportPerformed,
				Forename = domainEntity.Forename,
				Surname = domainEntity.Surname,
				NINumber = domainEntity.NINumber,
				CourtReference = domainEntity.CourtReference,
				TotalAmtDedn = domainEntity.TotalAmtDedn
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCsaDeoExportProjection projectedEntity, ref ViewCsaDeoExportEntity domainEntity)
		{
			// Always throws; export rows come from a view, so mapping a projection back to the
			// domain entity is unsupported.
			throw new NotImplementedException();
		}
	}
}
