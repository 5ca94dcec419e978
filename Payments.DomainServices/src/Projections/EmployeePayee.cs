/*
 * Employee form of a payee, with the creditor type fixed to Employee. Bank accounts and update
 * history come through IEmployeePayeeNavigation. The SagePaymentsPayeeID string stands in as the
 * payee's GUID, and the IPayeeAssociation interface lets it answer association checks.
 */
using System;
using System.Linq;
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class EmployeePayee : PayeeBase<EmployeeIdentifier>, IPayeeAssociation
	{
		public EmployeePayee(SDK.DomainServices.Interfaces.IState state)
			: base(state)
		{ }

		public override Type EntityType
		{
			get
			{
				return typeof(EmployeeEntity);
			}
		}

		public override CreditorType CreditorType
		{
			get
			{
				return CreditorType.Employee;
			}
		}

		public EmployeePaymentMethod PaymentMethod { get; set; }

		public IEmployeePayeeNavigation Navigation
		{
			get
			{
				// Null when the base navigation is not an IEmployeePayeeNavigation, so
				// LoadBankAccounts and UpdateHistory would then throw.
				return base.Navigation as IEmployeePayeeNavigation;
			}
		}

		/// <summary>
		/// Does the payee have a SagePaymentsPayeeID?
		/// </summary>
		/// <returns></returns>
		public bool HasAssociation()
		{
			return !string.IsNullOrEmpty(SagePaymentsPayeeID);
		}

		public override object Clone()
		{
			// Only the listed personal and processing fields are copied. SagePaymentsPayeeID stays
			// null, CreditorStatus goes back to NotSubmittedToSIPS and BankAccounts to an empty
			// list, as the base constructor sets them.
			return new EmployeePayee(State)
			{
				FirstName = FirstName,
				LastName = LastName,
				Address1 = Address1,
				Address2 = Address2,
				Address3 = Address3,
				Address4 = Address4,
				PostalCode = PostalCode,
				City = City,
				Country = Country,
				DateOfBirth = DateOfBirth,
				PaymentMethod = PaymentMethod,
				LastProcessedDate = LastProcessedDate,
				Initials = Initials
			};
		}

		public override void LoadBankAccounts()
		{
			// Replaces the whole list with a fresh one from the navigation, so earlier changes to
			// BankAccounts are dropped.
			BankAccounts = Navigation.BankAccounts().Select(ba => (IPayeeBankAccount)ba).ToList();
		}

		public UpdateHistory UpdateHistory(DateTime processDate)
		{
			return Navigation.UpdateHistory(processDate);
		}

		public override Guid? GetUUID()
		{
			Guid uuid;
			// The "N" format needs exactly 32 hex digits with no hyphens; a null, empty or
			// hyphenated id gives null instead of throwing.
			if (Guid.TryParseExact(SagePaymentsPayeeID, "N", out uuid))
			{
				return uuid;
			}
			return null;
		}
	}
}
