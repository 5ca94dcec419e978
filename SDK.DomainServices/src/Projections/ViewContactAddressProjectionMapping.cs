using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewContactAddress
	/// </summary>
	public class ViewContactAddressProjectionMapping : BaseProjectionMapping<ViewContactAddressEntity, ViewContactAddressProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewContactAddressEntity to a ViewContactAddressProjection.
		/// </summary>
		public override Expression<Func<ViewContactAddressEntity, ViewContactAddressProjection>> ToProjection(IState state)
		{
			// This is a subset of the address and contact members that
			// ViewCompanyProjectionMapping also copies, plus TaxRef; the names match that list, so
			// keep them in step when a column is renamed. The expression tree is translated by the
			// provider, and state is captured for each projection.
			return domainEntity => new ViewContactAddressProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				TaxRef = domainEntity.TaxRef,
				IRAddr1 = domainEntity.IRAddr1,
				IRAddr2 = domainEntity.IRAddr2,
				IRAddr3 = domainEntity.IRAddr3,
				IRAddr4 = domainEntity.IRAddr4,
				IRAddr5 = domainEntity.IRAddr5,
				IRPostcode = domainEntity.IRPostcode,
				IRContact = domainEntity.IRContact,
				IRTel = domainEntity.IRTel,
				DSSAddr1 = domainEntity.DSSAddr1,
				DSSAddr2 = domainEntity.DSSAddr2,
				DSSAddr3 = domainEntity.DSSAddr3,
				DSSAddr4 = domainEntity.DSSAddr4,
				DSSAddr5 = domainEntity.DSSAddr5,
				DSSPostcode = domainEntity.DSSPostcode,
				DSSContact = domainEntity.DSSContact,
				DSSTel = domainEntity.DSSTel,
				SageAddr1 = domainEntity.SageAddr1,
				SageAddr2 = domainEntity.SageAddr2,
				SageAddr3 = domainEntity.SageAddr3,
				SageAddr4 = domainEntity.SageAddr4,
				SageAddr5 = domainEntity.SageAddr5,
				SageTel = domainEntity.SageTel,
				SagePostCode = domainEntity.SagePostCode,
				SageFax = domainEntity.SageFax,
				SageEMail = domainEntity.SageEMail,
				IRFax = domainEntity.IRFax,
				IREMail = domainEntity.IREMail,
				DSSFax = domainEntity.DSSFax,
				DSSEMail = domainEntity.DSSEMail,
				DSSRef = domainEntity.DSSRef
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewContactAddressProjection projectedEntity, ref ViewContactAddressEntity domainEntity)
		{
			// Always throws; contact addresses come from a read-only view and cannot be written
			// back through this mapping.
			throw new NotImplementedException();
		}
	}
}
