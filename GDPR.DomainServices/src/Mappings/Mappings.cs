/*
 * Maps each domain entity type to its projection (view) type and back, one mapping class per pair,
 * each derived from BaseProjectionMapping. ToProjection returns an expression tree that builds a
 * view from an entity; the IState it receives is passed into every view constructor.
 * FromProjection copies the editable fields of a view onto an existing entity passed by ref. Many
 * write-backs copy fewer fields than the read side, so keys and parents stay as the entity held
 * them. Bank accounts can only be read, and car registrations live inside the identifier object.
 */
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
	using SDK.DomainServices;
	using GDPR.DomainServices.Projections;

	/// <summary>
	/// The flat projection spreads the entity's nested Address and ContactDetails into separate
	/// Line1–Line5, Postcode and Telephone fields, and also carries the whole ContactDetails
	/// object.
	/// </summary>
	public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
	{
		public override Expression<Func<CompanyEntity, Company>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			// The null checks are written as conditional expressions because an expression tree
			// cannot contain the ?. operator. For an entity with no Address, Line1 to Line5 and
			// Postcode all come out null, and with no ContactDetails, Telephone is null.
			return domainEntity => new Company(state)
			{
				UID = domainEntity.UID,
				Name = domainEntity.Name,
				Line1 = domainEntity.Address != null ? domainEntity.Address.Line1 : null,
				Line2 = domainEntity.Address != null ? domainEntity.Address.Line2 : null,
				Line3 = domainEntity.Address != null ? domainEntity.Address.Line3 : null,
				Line4 = domainEntity.Address != null ? domainEntity.Address.Line4 : null,
				Line5 = domainEntity.Address != null ? domainEntity.Address.Line5 : null,
				Postcode = domainEntity.Address != null ? domainEntity.Address.Postcode : null,
				Telephone = domainEntity.ContactDetails != null ? domainEntity.ContactDetails.Telephone : null,
				TaxOfficeName = domainEntity.TaxOfficeName,
				TaxDistrict = domainEntity.TaxDistrict,
				TaxReference = domainEntity.TaxReference,
				AccountsOfficeReferencePart2 = domainEntity.AccountsOfficeReferencePart2,
				AccountsOfficeReferencePart3 = domainEntity.AccountsOfficeReferencePart3,
				PayrollId = domainEntity.PayrollId,
				NatWestBanklineRef = domainEntity.NatWestBanklineRef,
				HMRCCountry = domainEntity.HMRCCountry,
				SagePaymentsPayeeID = domainEntity.SagePaymentsPayeeID,
				Analysis1 = domainEntity.Analysis1,
				Analysis2 = domainEntity.Analysis2,
				Analysis3 = domainEntity.Analysis3,
				Analysis4 = domainEntity.Analysis4,
				Analysis5 = domainEntity.Analysis5,
				ECON = domainEntity.ECON,
				CustomAbsence1 = domainEntity.CustomAbsence1,
				CustomAbsence2 = domainEntity.CustomAbsence2,
				CustomAbsence3 = domainEntity.CustomAbsence3,
				CustomAbsence4 = domainEntity.CustomAbsence4,
				CustomAbsence5 = domainEntity.CustomAbsence5,
				CustomAbsence6 = domainEntity.CustomAbsence6,
				CustomAbsence7 = domainEntity.CustomAbsence7,
				CustomAbsence8 = domainEntity.CustomAbsence8,
				CustomAbsence9 = domainEntity.CustomAbsence9,
				CsaRef = domainEntity.CsaRef,
				ContactDetails = domainEntity.ContactDetails,
				HMRCBankAccount = domainEntity.HMRCBankAccount,
				HMRCAddress = domainEntity.HMRCAddress,
				HMRCPaymentOffice = domainEntity.HMRCPaymentOffice,
				DefaultStatement = domainEntity.DefaultStatement
			};
		}
		
		/// <summary>
		/// Unlike most write-backs in this file, UID is copied back as well as the data fields.
		/// Address and ContactDetails are first replaced by what Initialise returns for them, so
		/// the Line, Postcode and Telephone writes that follow land on that returned object.
		/// </summary>
		public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)
		{
			domainEntity.UID = projectedEntity.UID;
			domainEntity.Name = projectedEntity.Name;
			domainEntity.Address = Initialise(domainEntity.Address);
			domainEntity.Address.Line1 = projectedEntity.Line1;
			domainEntity.Address.Line2 = projectedEntity.Line2;
			domainEntity.Address.Line3 = projectedEntity.Line3;
			domainEntity.Address.Line4 = projectedEntity.Line4;
			domainEntity.Address.Line5 = projectedEntity.Line5;
			domainEntity.Address.Postcode = projectedEntity.Postcode;
			domainEntity.ContactDetails = Initialise(domainEntity.ContactDetails);
			domainEntity.ContactDetails.Telephone = projectedEntity.Telephone;
			domainEntity.TaxOfficeName = projectedEntity.TaxOfficeName;
			domainEntity.TaxDistrict = projectedEntity.TaxDistrict;
			domainEntity.TaxReference = projectedEntity.TaxReference;
			domainEntity.AccountsOfficeReferencePart2 = projectedEntity.AccountsOfficeReferencePart2;
			domainEntity.AccountsOfficeReferencePart3 = projectedEntity.AccountsOfficeReferencePart3;
			domainEntity.PayrollId = projectedEntity.PayrollId;
			domainEntity.NatWestBanklineRef = projectedEntity.NatWestBanklineRef;
			domainEntity.HMRCCountry = projectedEntity.HMRCCountry;
			domainEntity.SagePaymentsPayeeID = projectedEntity.SagePaymentsPayeeID;
			domainEntity.Analysis1 = projectedEntity.Analysis1;
			domainEntity.Analysis2 = projectedEntity.Analysis2;
			domainEntity.Analysis3 = projectedEntity.Analysis3;
			domainEntity.Analysis4 = projectedEntity.Analysis4;
			domainEntity.Analysis5 = projectedEntity.Analysis5;
			domainEntity.ECON = projectedEntity.ECON;
			domainEntity.CustomAbsence1 = projectedEntity.CustomAbsence1;
			domainEntity.CustomAbsence2 = projectedEntity.CustomAbsence2;
			domainEntity.CustomAbsence3 = projectedEntity.CustomAbsence3;
			domainEntity.CustomAbsence4 = projectedEntity.CustomAbsence4;
			domainEntity.CustomAbsence5 = projectedEntity.CustomAbsence5;
			domainEntity.CustomAbsence6 = projectedEntity.CustomAbsence6;
			domainEntity.CustomAbsence7 = projectedEntity.CustomAbsence7;
			domainEntity.CustomAbsence8 = projectedEntity.CustomAbsence8;
			domainEntity.CustomAbsence9 = projectedEntity.CustomAbsence9;
			domainEntity.CsaRef = projectedEntity.CsaRef;
			// This takes the view's ContactDetails object when there is one, otherwise keeps the
			// record's own. The projection's Telephone field is then set on it again so it is kept.
			domainEntity.ContactDetails = projectedEntity.ContactDetails ?? domainEntity.ContactDetails;
			domainEntity.ContactDetails.Telephone = projectedEntity.Telephone;
			domainEntity.HMRCBankAccount = projectedEntity.HMRCBankAccount;
			domainEntity.HMRCAddress = projectedEntity.HMRCAddress;
			domainEntity.DefaultStatement = projectedEntity.DefaultStatement;
		}
	}

	/// <summary>
	/// This is a one-to-one copy in both directions over the same seven members, including UID,
	/// with no nested fields flattened.
	/// </summary>
	public class ContactAddresssMapping : BaseProjectionMapping<ContactAddressEntity, ContactAddress>
	{
		public override Expression<Func<ContactAddressEntity, ContactAddress>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new ContactAddress(state)
			{
				UID = domainEntity.UID,
				HMRCAddress = domainEntity.HMRCAddress,
				HMRCContactDetails = domainEntity.HMRCContactDetails,
				SageAddress = domainEntity.SageAddress,
				SageContactDetails = domainEntity.SageContactDetails,
				ReferenceNumber = domainEntity.ReferenceNumber,
				Contact = domainEntity.Contact
			};
		}
		
		public override void FromProjection(ContactAddress projectedEntity, ref ContactAddressEntity domainEntity)
		{
			domainEntity.UID = projectedEntity.UID;
			domainEntity.HMRCAddress = projectedEntity.HMRCAddress;
			domainEntity.HMRCContactDetails = projectedEntity.HMRCContactDetails;
			domainEntity.SageAddress = projectedEntity.SageAddress;
			domainEntity.SageContactDetails = projectedEntity.SageContactDetails;
			domainEntity.ReferenceNumber = projectedEntity.ReferenceNumber;
			domainEntity.Contact = projectedEntity.Contact;
		}
	}

	public class CriteriaQueryMapping : BaseProjectionMapping<CriteriaQueryEntity, CriteriaQuery>
	{
		public override Expression<Func<CriteriaQueryEntity, CriteriaQuery>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new CriteriaQuery(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				Name = domainEntity.Name,
				Description = domainEntity.Description,
				Query = domainEntity.Query
			};
		}
		
		/// <summary>
		/// Only Name, Description and Query are written back; UID and Parent keep the entity's
		/// values, so editing a view cannot re-key a query or move it under another parent.
		/// </summary>
		public override void FromProjection(CriteriaQuery projectedEntity, ref CriteriaQueryEntity domainEntity)
		{
			domainEntity.Name = projectedEntity.Name;
			domainEntity.Description = projectedEntity.Description;
			domainEntity.Query = projectedEntity.Query;
		}
	}

	public class CustomReportMapping : BaseProjectionMapping<CustomReportEntity, CustomReport>
	{
		public override Expression<Func<CustomReportEntity, CustomReport>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new CustomReport(state)
			{
				UID = domainEntity.UID,
				Description = domainEntity.Description
			};
		}
		
		/// <summary>
		/// Description is the only field written back; the entity keeps its own UID.
		/// </summary>
		public override void FromProjection(CustomReport projectedEntity, ref CustomReportEntity domainEntity)
		{
			domainEntity.Description = projectedEntity.Description;
		}
	}

	public class DeductionHistoryMapping : BaseProjectionMapping<DeductionHistoryEntity, DeductionHistory>
	{
		public override Expression<Func<DeductionHistoryEntity, DeductionHistory>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new DeductionHistory(state)
			{
				UID = domainEntity.UID,
				Description = domainEntity.Description,
				ProcessDate = domainEntity.ProcessDate
			};
		}
		
		/// <summary>
		/// UID is not written, so this updates the history row the caller already loaded rather
		/// than selecting a different one.
		/// </summary>
		public override void FromProjection(DeductionHistory projectedEntity, ref DeductionHistoryEntity domainEntity)
		{
			domainEntity.Description = projectedEntity.Description;
			domainEntity.ProcessDate = projectedEntity.ProcessDate;
		}
	}

	public class CostCentreMapping : BaseProjectionMapping<CostCentreEntity, CostCentre>
	{
		public override Expression<Func<CostCentreEntity, CostCentre>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new CostCentre(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				Name = domainEntity.Name
			};
		}
		
		/// <summary>
		/// Only Name is written back; Parent and UID shown in the view are read-only here.
		/// </summary>
		public override void FromProjection(CostCentre projectedEntity, ref CostCentreEntity domainEntity)
		{
			domainEntity.Name = projectedEntity.Name;
		}
	}

	public class DeductionTypeMapping : BaseProjectionMapping<DeductionTypeEntity, DeductionType>
	{
		public override Expression<Func<DeductionTypeEntity, DeductionType>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			// Reference is taken from the identifier, not from a field of the entity, so UID must
			// be a DeductionTypeIdentifier. Otherwise the cast throws InvalidCastException when
			// the expression is run. Reference is therefore not written back by FromProjection.
			return domainEntity => new DeductionType(state)
			{
				UID = domainEntity.UID,
				Parent = domainEntity.Parent,
				Reference = ((DeductionTypeIdentifier)domainEntity.UID).DednReference,
				Description = domainEntity.Description
			};
		}
		
		public override void FromProjection(DeductionType projectedEntity, ref DeductionTypeEntity domainEntity)
		{
			domainEntity.Description = projectedEntity.Description;
		}
	}

	public class DepartmentMapping : BaseProjectionMapping<DepartmentEntity, Department>
	{
		public override Expression<Func<DepartmentEntity, Department>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new Department(state)
			{
				UID = domainEntity.UID,
				DepartmentName = domainEntity.DepartmentName
			};
		}
		
		public override void FromProjection(Department projectedEntity, ref DepartmentEntity domainEntity)
		{
			domainEntity.DepartmentName = projectedEntity.DepartmentName;
		}
	}

	public class EmployeeAppraisalMappint : BaseProjectionMapping<EmployeeAppraisalEntity, EmployeeAppraisal>
	{
		public override Expression<Func<EmployeeAppraisalEntity, EmployeeAppraisal>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new EmployeeAppraisal(state)
			{
				UID = domainEntity.UID,
				ReviewedBy = domainEntity.ReviewedBy,
				Notes = domainEntity.Notes,
				DateOfAppraisal = domainEntity.DateOfAppraisal
			};
		}
		
		/// <summary>
		/// Reviewer, notes and appraisal date are written back; UID is left untouched.
		/// </summary>
		public override void FromProjection(EmployeeAppraisal projectedEntity, ref EmployeeAppraisalEntity domainEntity)
		{
			domainEntity.ReviewedBy = projectedEntity.ReviewedBy;
			domainEntity.Notes = projectedEntity.Notes;
			domainEntity.DateOfAppraisal = projectedEntity.DateOfAppraisal;
		}
	}

	public class EmployeeAttachmentMapping : BaseProjectionMapping<EmployeeAttachmentEntity, EmployeeAttachment>
	{
		public override Expression<Func<EmployeeAttachmentEntity, EmployeeAttachment>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			return domainEntity => new EmployeeAttachment(state)
			{
				UID = domainEntity.UID,
				CourtReference = domainEntity.CourtReference
			};
		}
		
		/// <summary>
		/// CourtReference is the only value a view can change on an attachment.
		/// </summary>
		public override void FromProjection(EmployeeAttachment projectedEntity, ref EmployeeAttachmentEntity domainEntity)
		{
			domainEntity.CourtReference = projectedEntity.CourtReference;
		}
	}

	public class EmployeeBankAccountsMapping : BaseProjectionMapping<EmployeeBankAccountEntity, EmployeeBankAccount>
	{
		/// <summary>
		/// Bank account views are read-only through this mapping, and any attempt to write one back
		/// throws.
		/// </summary>
		public override void FromProjection(EmployeeBankAccount projectedEntity, ref EmployeeBankAccountEntity domainEntity)
		{
			throw new NotSupportedException();
		}

		public override Expression<Func<EmployeeBankAccountEntity, EmployeeBankAccount>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			// The lambda calls a private method instead of using an object initialiser, so the
			// conditional logic for the second account can sit outside the expression body.
			return domainEntity => GetBankAccounts(domainEntity, state);
		}

		/// <summary>
		/// Builds the view with the first account always copied into a new BankAccountEntity, field
		/// by field. The second account is copied the same way only when its gate passes. SortCode
		/// is not among the copied fields for either account.
		/// </summary>
		private EmployeeBankAccount GetBankAccounts(EmployeeBankAccountEntity domainEntity, SDK.DomainServices.Interfaces.IState state)
		{
			EmployeeBankAccount employeeBankAccount = new EmployeeBankAccount(state)
			{
				UID = domainEntity.UID,
				AccountDetails0 = new BankAccountEntity
				{
					AccountName = domainEntity.AccountDetails0.AccountName,
					AccountNumber = domainEntity.AccountDetails0.AccountNumber,
					BACSReference = domainEntity.AccountDetails0.BACSReference,
					BankName = domainEntity.AccountDetails0.BankName,
					Address = domainEntity.AccountDetails0.Address,
					ContactDetails = domainEntity.AccountDetails0.ContactDetails,
					BIC = domainEntity.AccountDetails0.BIC,
					IBAN = domainEntity.AccountDetails0.IBAN,
					RollNumber = domainEntity.AccountDetails0.RollNumber
				}
			};
			// A second account with an empty or null AccountName is left out entirely, whatever
			// else it holds.
			if (!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountName))
			{
				// The account is accepted if any one of three pairs is filled: AccountNumber with
				// SortCode, BIC with IBAN, or AccountNumber with BIC. For example, with a name,
				// AccountNumber set, and SortCode, BIC and IBAN all empty, no pair is complete and
				// AccountDetails1 is not set. With AccountNumber empty but BIC and IBAN set, the
				// second pair passes and the account is copied.
				if (
						(
							!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountNumber) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.SortCode)
						)
						||
						(
							(!string.IsNullOrEmpty(domainEntity.AccountDetails1.BIC) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.IBAN))
							||
							(!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountNumber) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.BIC))
						)
					)
				{
					// The view gets a fresh BankAccountEntity rather than the entity's own object,
					// so changes to this copy's fields do not reach the domain entity.
					employeeBankAccount.AccountDetails1 = new BankAccountEntity
					{
						AccountName = domainEntity.AccountDetails1.AccountName,
						AccountNumber = domainEntity.AccountDetails1.AccountNumber,
						BACSReference = domainEntity.AccountDetails1.BACSReference,
						BankName = domainEntity.AccountDetails1.BankName,
						Address = domainEntity.AccountDetails1.Address,
						ContactDetails = domainEntity.AccountDetails1.ContactDetails,
						BIC = domainEntity.AccountDetails1.BIC,
						IBAN = domainEntity.AccountDetails1.IBAN,
						RollNumber = domainEntity.AccountDetails1.RollNumber
					};
				}
			}
			return employeeBankAccount;
		}
	}

	public class EmployeeCarDetailsMapping : BaseProjectionMapping<EmployeeCarDetailsEntity, EmployeeCarDetails>
	{
		public override Expression<Func<EmployeeCarDetailsEntity, EmployeeCarDetails>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			// Model and the P46 replacement fields are renamed from the entity's Car and P46Car
			// members. Registration comes from the identifier, so UID must be an
			// EmployeeCarDetailsIdentifier or the cast throws.
			return domainEntity => new EmployeeCarDetails(state) {
				UID = domainEntity.UID,
				Model = domainEntity.CarModel,
				P46ReplacedModel = domainEntity.P46CarReplacedCarMakeModel,
				P46ReplacedRegistration = domainEntity.P46CarReplacedRegn,
				Registration = ((EmployeeCarDetailsIdentifier)domainEntity.UID).CarRegn
			};
		}
		
		/// <summary>
		/// The three model fields are copied onto the entity. The registration is then written into
		/// the identifier object itself rather than onto a plain field, which changes the key the
		/// entity carries.
		/// </summary>
		public override void FromProjection(EmployeeCarDetails projectedEntity, ref EmployeeCarDetailsEntity domainEntity)
		{
			domainEntity.CarModel = projectedEntity.Model;
			domainEntity.P46CarReplacedCarMakeModel = projectedEntity.P46ReplacedModel;
			domainEntity.P46CarReplacedRegn = projectedEntity.P46ReplacedRegistration;
			(domainEntity.UID as EmployeeCarDetailsIdentifier).CarRegn = projectedEntity.Registration;
		}
	}

	public class EmployeeCarMileageMapping : BaseProjectionMapping<EmployeeCarMileageEntity, EmployeeCarMileage>
	{
		public override Expression<Func<EmployeeCarMileageEntity, EmployeeCarMileage>> ToProjection(SDK.DomainServices.Interfaces.IState state)
		{
			// Registration is read through a cast of UID to EmployeeCarDetailsIdentifier, which
			// throws InvalidCastException if UID is of another type.
			return domainEntity => new EmployeeCarMileage(state) {
				UID = domainEntity.UID,
				Narrative = domainEntity.Narrative,
				Registration = ((EmployeeCarDetailsIdentifier)domainEntity.UID).CarRegn
			};
		}
		
		public override void FromProjection(EmployeeCarMileage projectedEntity, ref EmployeeCarMileageEntity domainEntity)
		{
			// Narrative is copied onto the entity, and the registration is then written into UID
			// after an as-cast to EmployeeCarMileageIdentifier, so the mileage row's key carries
			// the view's registration.
			domainEntity.Narrative = projectedEntity.Narrative;
			(domainEntity.UID as EmployeeCarMileageIdentifier).CarRegn = projectedEntity.Registration;
		}
	}
}
