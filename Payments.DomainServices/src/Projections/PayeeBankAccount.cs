/*
 * Bank account projection under a creditor. It gets a new "N" GUID identifier when created under a
 * PaymentsCreditorIdentifier parent, and can copy its fields from another IPayeeBankAccount. BIC
 * and IBAN are never left null after construction, so they hash the same as the empty strings set
 * by GetNormalisedHashCode. Its hash covers every account field, and PayeeBase folds that hash
 * into payee hashes.
 */
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using Payments.DomainServices.Interfaces;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public class PayeeBankAccount : BaseProjectedDomainEntity<PaymentsBankAccountIdentifier>, IPayeeBankAccount
	{
		public PayeeBankAccount(SDK.DomainServices.Interfaces.IState state, IParentIdentifier parent, Payments.DomainServices.Interfaces.IPayeeBankAccount toCopy = null, string guid = null)
			: base(state)
		{
			// The exact type check means a subclass of PaymentsCreditorIdentifier, or a null
			// parent, leaves UID and Parent as the base sets them.
			if (parent != null && parent.GetType() == typeof(PaymentsCreditorIdentifier))
			{
				UID = (IIdentifier)new PaymentsBankAccountIdentifier { UUID = !string.IsNullOrEmpty(guid) ? guid : Guid.NewGuid().ToString("N") };
				Parent = parent;
			}

			// toCopy supplies the field values before the null checks below, so a copied null BIC
			// or IBAN is still turned into an empty string.
			if (toCopy != null)
			{
				AccountName = toCopy.AccountName;
				AccountNumber = toCopy.AccountNumber;
				SortCode = toCopy.SortCode;
				BIC = toCopy.BIC;
				IBAN = toCopy.IBAN;
				AccountType = toCopy.AccountType;
				Status = toCopy.Status;
				CountryCode = toCopy.CountryCode;
				Currency = toCopy.Currency;
				AccountPriority = toCopy.AccountPriority;
				RollNumber = toCopy.RollNumber;
				BankAccountType = toCopy.BankAccountType;
			}

			//  BIC & IBAN are not allowed to be set to NULL as it's not matching the string.Empty in the normalized hash test
			if (BIC == null)
			{
				BIC = string.Empty;
			}

			if (IBAN == null)
			{
				IBAN = string.Empty;
			}
		}

		public Guid GetUUID()
		{
			PaymentsBankAccountIdentifier typedUID = UID as PaymentsBankAccountIdentifier;
			Guid uuid;
			if (typedUID != null && Guid.TryParseExact(typedUID.UUID, "N", out uuid))
			{
				return uuid;
			}
			// Returns Guid.Empty, not null, when the identifier is missing or not in "N" format.
			return Guid.Empty;
		}

		public override Type EntityType
		{
			get
			{
				return typeof(PaymentsBankAccountEntity);
			}
		}

		public string AccountName { get; set; }
		public string AccountNumber { get; set; }
		public string SortCode { get; set; }
		public string BIC { get; set; }
		public string IBAN { get; set; }
		public PaymentsAccountTypes AccountType { get; set; }
		public BankAccountStatus Status { get; set; }
		public ISOCountryCodes CountryCode { get; set; }
		public CurrencyCode Currency { get; set; }
		public BankAccountPriority AccountPriority { get; set; }
		public string RollNumber { get; set; }
		public BankAccountType BankAccountType { get; set; }

		public override object Clone()
		{
			// No guid is passed, so a clone under a creditor parent gets a new GUID of its own.
			return new PayeeBankAccount(State, Parent)
			{
				AccountName = AccountName,
				AccountNumber = AccountNumber,
				SortCode = SortCode,
				BIC = BIC,
				IBAN = IBAN,
				AccountType = AccountType,
				Status = Status,
				CountryCode = CountryCode,
				Currency = Currency,
				AccountPriority = AccountPriority,
				BankAccountType = BankAccountType,
				RollNumber = RollNumber
			};
		}

		/// <summary>
		/// Every account field, including Currency, contributes to the hash.
		/// </summary>
		public override int GetHashCode()
		{
			// The identifier and Parent take no part in the hash, so two accounts with equal
			// fields hash alike whatever their ids.
			int hash = 37;
			Hash(ref hash, AccountName);
			Hash(ref hash, AccountNumber);
			Hash(ref hash, SortCode);
			Hash(ref hash, BIC);
			Hash(ref hash, IBAN);
			Hash(ref hash, AccountType);
			Hash(ref hash, CountryCode);
			Hash(ref hash, Currency);
			Hash(ref hash, Status);
			Hash(ref hash, AccountPriority);
			Hash(ref hash, RollNumber);
			Hash(ref hash, BankAccountType);
			return hash;
		}
	}
}
