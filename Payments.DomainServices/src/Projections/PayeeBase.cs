/*
 * Shared base for payees: personal fields, status and bank accounts, plus three ways to compare
 * payees. Equals compares full hashes, Matches compares normalised hashes, and
 * HasChangedSignificantly compares field by field. Matches and HasChangedSignificantly first call
 * LoadBankAccounts on both payees, so they always work on freshly loaded accounts.
 * GetNormalisedHashCode writes empty strings into null account fields of the accounts it hashes.
 */
using Payments.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Payments.DomainServices.Projections
{
	[Serializable]
	public abstract class PayeeBase<T> : BaseProjectedDomainEntity<T>, IPayee
		where T : class, IIdentifier, new()
	{
		public abstract CreditorType CreditorType { get; }

		public abstract Guid? GetUUID();
		public abstract void LoadBankAccounts();

		public PayeeBase(SDK.DomainServices.Interfaces.IState state)
			: base(state)
		{
			// New payees start not submitted with an empty account list, so hashing never meets a
			// null collection.
			CreditorStatus = CreditorStatus.NotSubmittedToSIPS;
			BankAccounts = new List<IPayeeBankAccount>();
		}

		public CreditorStatus CreditorStatus { get; set; }

		public string Name
		{
			get
			{
				// A null part becomes empty, so a null FirstName with LastName "Smith" gives "
				// Smith".
				return FirstName + " " + LastName;
			}
		}

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Address1 { get; set; }

		public string Address2 { get; set; }

		public string Address3 { get; set; }

		public string Address4 { get; set; }

		public string PostalCode { get; set; }

		public string City { get; set; }

		public string Country { get; set; }

		public DateTime DateOfBirth { get; set; }

		public DateTime? LastProcessedDate { get; set; }

		public string Initials { get; set; }

		public string SagePaymentsPayeeID { get; set; }

		public ICollection<IPayeeBankAccount> BankAccounts { get; set; }

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				var payee = obj as IPayee;
				// Equality rests on hash codes alone, so any IPayee, of any concrete type, whose
				// hash collides counts as equal.
				return payee == null ? false : payee.GetHashCode() == GetHashCode();
			}
		}

		public override int GetHashCode()
		{
			// CreditorStatus, DateOfBirth and SagePaymentsPayeeID are left out of the hash. Each
			// bank account's own hash is folded in, in list order, and a null BankAccounts makes
			// this throw.
			int hash = 37;
			Hash(ref hash, FirstName);
			Hash(ref hash, LastName);
			Hash(ref hash, Address1);
			Hash(ref hash, Address2);
			Hash(ref hash, Address3);
			Hash(ref hash, Address4);
			Hash(ref hash, PostalCode);
			Hash(ref hash, City);
			Hash(ref hash, Country);
			Hash(ref hash, LastProcessedDate);
			Hash(ref hash, Initials);
			foreach (var bankAccount in BankAccounts)
			{
				Hash(ref hash, bankAccount);
			}
			return hash;
		}

		/// <summary>
		/// Get a normalised hashcode of a payee
		/// </summary>
		/// <param name="numAccountsToInclude">how many of the bank accounts should be included in the hash code</param>
		/// <returns></returns>
		public int GetNormalisedHashCode(int numAccountsToInclude)
		{
			int hash = 37;
			// Null becomes empty so that a null field and an empty field hash the same.
			Hash(ref hash, FirstName ?? string.Empty);
			Hash(ref hash, LastName ?? string.Empty);
			Hash(ref hash, Address1 ?? string.Empty);
			Hash(ref hash, PostalCode ?? string.Empty);
			// City falls back to Address2 only when City is null; an empty City is still used.
			Hash(ref hash, City ?? Address2 ?? string.Empty);
			Hash(ref hash, Country ?? string.Empty);
			int availableAccounts = BankAccounts.Count;
			// Takes the first min(numAccountsToInclude, count) accounts: asking for 2 from a payee
			// with 3 hashes accounts 0 and 1. Zero or a negative count hashes no accounts.
			for (int i = 0; i < numAccountsToInclude && i < availableAccounts; ++i)
			{
				var bankAccount = BankAccounts.ElementAt(i);
				// These assignments change the payee's own account objects, not copies.
				bankAccount.BIC = bankAccount.BIC ?? string.Empty;
				bankAccount.IBAN = bankAccount.IBAN ?? string.Empty;
				bankAccount.AccountNumber = bankAccount.AccountNumber ?? string.Empty;
				bankAccount.SortCode = bankAccount.SortCode ?? string.Empty;
				bankAccount.RollNumber = bankAccount.RollNumber;
				bankAccount.BankAccountType = bankAccount.BankAccountType;
				Hash(ref hash, bankAccount);
			}
			return hash;
		}

		/// <summary>
		/// Determines whether two payees are the same, irrespective of the number of bank accounts
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Matches(IPayee other)
		{
			LoadBankAccounts();
			other.LoadBankAccounts();
			// The limit is the other payee's account count, so the comparison is one-sided. If
			// this payee has 3 accounts and the other has 1, only the first account of each is
			// compared, while the reverse call compares all 3 of this payee's accounts against 1.
			var maxAccounts = other.BankAccounts.Count;
			return GetNormalisedHashCode(maxAccounts) == other.GetNormalisedHashCode(maxAccounts);
		}

		private bool HasDifferences(string value1, string value2)
		{
			// Null and "" are treated as equal. Otherwise the comparison is ordinal and
			// case-sensitive, so "a" against "A" is a difference.
			if (string.IsNullOrEmpty(value1) && string.IsNullOrEmpty(value2))
			{
				return false;
			}
			if (string.IsNullOrEmpty(value1))
			{
				return true;
			}
			if (string.IsNullOrEmpty(value2))
			{
				return true;
			}
			return !value1.Equals(value2);
		}

		public bool HasChangedSignificantly(IPayee other)
		{
			// Both sides reload their accounts first, so changes made in memory to BankAccounts
			// are discarded before comparing.
			LoadBankAccounts();
			other.LoadBankAccounts();

			// Compare all fields except CVN, Tags, the payee Guid
			if (HasDifferences(FirstName, other.FirstName))
			{
				return true;
			}
			if (HasDifferences(LastName, other.LastName))
			{
				return true;
			}
			if (HasDifferences(Address1, other.Address1))
			{
				return true;
			}
			if (HasDifferences(Address2, other.Address2))
			{
				return true;
			}
			if (HasDifferences(Address3, other.Address3))
			{
				return true;
			}
			if (HasDifferences(Address4, other.Address4))
			{
				return true;
			}
			if (HasDifferences(Country, other.Country))
			{
				return true;
			}
			if (HasDifferences(PostalCode, other.PostalCode))
			{
				return true;
			}
			if (HasDifferences(City, other.City))
			{
				return true;
			}

			// A different number of accounts counts as a change, so the loop below only ever runs
			// on equal counts.
			var numAccounts = BankAccounts.Count;
			var otherNumAccounts = other.BankAccounts.Count;
			if (numAccounts != otherNumAccounts)
			{
				return true;
			}
			for (int i = 0; i < otherNumAccounts && i < numAccounts; ++i)
			{
				// Accounts are paired by position, so the same accounts in a different order count
				// as a change.
				var bankAccount = BankAccounts.ElementAt(i);
				var otherBankAccount = other.BankAccounts.ElementAt(i);
				// null check
				if (HasDifferences(bankAccount.SortCode, otherBankAccount.SortCode))
				{
					return true;
				}
				if (HasDifferences(bankAccount.AccountName, otherBankAccount.AccountName))
				{
					return true; 
				}
				// null check
				if (HasDifferences(bankAccount.AccountNumber, otherBankAccount.AccountNumber))
				{
					return true;
				}
				// undefined or null
				if (HasDifferences(bankAccount.BIC, otherBankAccount.BIC))
				{
					return true;
				}
				if (HasDifferences(bankAccount.IBAN, otherBankAccount.IBAN))
				{
					return true;
				}
				if (!bankAccount.BankAccountType.Equals(otherBankAccount.BankAccountType))
				{
					return true;
				}
				// Unlike the text fields above, string.Equals treats a null RollNumber and an
				// empty one as different.
				if (!string.Equals(bankAccount.RollNumber, otherBankAccount.RollNumber))
				{
					return true;
				}
				if (!bankAccount.AccountPriority.Equals(otherBankAccount.AccountPriority))
				{
					return true;
				}
				if (!bankAccount.AccountType.Equals(otherBankAccount.AccountType))
				{
					return true;
				}
				if (!bankAccount.CountryCode.Equals(otherBankAccount.CountryCode))
				{
					return true;
				}
			}
			// Currency and Status are not compared, nor are DateOfBirth, Initials and
			// LastProcessedDate.
			return false;
		}
	}
}
