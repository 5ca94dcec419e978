using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCurrentPayslipContactDetails
	/// </summary>
	public class ViewCurrentPayslipContactDetailsProjectionMapping : BaseProjectionMapping<ViewCurrentPayslipContactDetailsEntity, ViewCurrentPayslipContactDetailsProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCurrentPayslipContactDetailsEntity to a ViewCurrentPayslipContactDetailsProjection.
		/// </summary>
		public override Expression<Func<ViewCurrentPayslipContactDetailsEntity, ViewCurrentPayslipContactDetailsProjection>> ToProjection(IState state)
		{
			// Every member is copied unchanged, including the electronic payslip password and
			// email address, so any projection built from this view holds them. The expression
			// tree lets the provider select these columns directly, and state is captured for each
			// projection.
			return domainEntity => new ViewCurrentPayslipContactDetailsProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				Surname = domainEntity.Surname,
				Forename = domainEntity.Forename,
				Title = domainEntity.Title,
				TitleAndName = domainEntity.TitleAndName,
				Initials = domainEntity.Initials,
				Address1 = domainEntity.Address1,
				Address2 = domainEntity.Address2,
				Address3 = domainEntity.Address3,
				Address4 = domainEntity.Address4,
				Address5 = domainEntity.Address5,
				Postcode = domainEntity.Postcode,
				CountryCode = domainEntity.CountryCode,
				Country = domainEntity.Country,
				UseElectronicPayslip = domainEntity.UseElectronicPayslip,
				ElectronicPaySlipAgreementDate = domainEntity.ElectronicPaySlipAgreementDate,
				ElectronicPayslipEmailAddress = domainEntity.ElectronicPayslipEmailAddress,
				ElectronicPayslipPassword = domainEntity.ElectronicPayslipPassword,
				UserID = domainEntity.UserID
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCurrentPayslipContactDetailsProjection projectedEntity, ref ViewCurrentPayslipContactDetailsEntity domainEntity)
		{
			// Always throws; payslip contact details come from a read-only view, so the ref entity
			// keeps its incoming value.
			throw new NotImplementedException();
		}
	}
}
