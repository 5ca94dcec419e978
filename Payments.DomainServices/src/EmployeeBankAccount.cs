/*
 * Holds an employee's bank account details as settable properties and gives them value semantics.
 * Clone copies each of the twelve properties into a new instance, and Equals and GetHashCode read
 * the same twelve properties, so accounts with equal fields compare and hash alike.
 */
using Payments.DomainServices.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace Payments.DomainServices
{
    /// <summary>
    /// Value-style bank account: equality is based on field contents, not identity.
    /// </summary>
    public class EmployeeBankAccount : IPayeeBankAccount
    {
        /// <summary>
        /// Any property added here must also be copied in Clone and included in both Equals and
        /// GetHashCode, or clones and equality checks will ignore it.
        /// </summary>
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
        public BankAccountType BankAccountType { get; set; }
        public string RollNumber { get; set; }

        public object Clone()
        {
            // Strings and enum values are copied as they stand. The return type is object, so
            // callers cast the result back.
            return new EmployeeBankAccount()
            {
                AccountName = this.AccountName,
                AccountNumber = this.AccountNumber,
                AccountPriority = this.AccountPriority,
                SortCode = this.SortCode,
                BIC = this.BIC,
                IBAN = this.IBAN,
                AccountType = this.AccountType,
                Status = this.Status,
                CountryCode = this.CountryCode,
                Currency = this.Currency,
                BankAccountType = this.BankAccountType,
                RollNumber = this.RollNumber
            };
        }

        /// <summary>
        /// Every field that takes part in equality is mixed into the hash.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash must use the same set of fields as Equals. Otherwise two equal accounts
            // could hash differently and be missed in a dictionary or set.
            var hash = 37;
            Entity.Hash(ref hash, this.AccountName);
            Entity.Hash(ref hash, this.AccountNumber);
            Entity.Hash(ref hash, this.SortCode);
            Entity.Hash(ref hash, this.BIC);
            Entity.Hash(ref hash, this.IBAN);
            Entity.Hash(ref hash, this.AccountType);
            Entity.Hash(ref hash, this.CountryCode);
            Entity.Hash(ref hash, this.Currency);
            Entity.Hash(ref hash, this.Status);
            Entity.Hash(ref hash, this.AccountPriority);
            Entity.Hash(ref hash, this.BankAccountType);
            Entity.Hash(ref hash, this.RollNumber);
            return hash;
        }

        /// <summary>
        /// Equality compares every field against another EmployeeBankAccount.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The as-cast also accepts instances of derived types, so a derived account with
            // identical fields compares equal.
            var item = obj as EmployeeBankAccount;
            if (item == null) return false;
            // Static string.Equals compares ordinally and case-sensitively, and two nulls are
            // equal. For example, sort codes "12-34-56" and "123456" differ, and so do a null and
            // an empty RollNumber.
            return string.Equals(this.AccountName, item.AccountName)
                && string.Equals(this.AccountNumber, item.AccountNumber)
                && string.Equals(this.SortCode, item.SortCode)
                && string.Equals(this.BIC, item.BIC)
                && string.Equals(this.IBAN, item.IBAN)
                && Equals(this.AccountType, item.AccountType)
                && Equals(this.CountryCode, item.CountryCode)
                && Equals(this.Currency, item.Currency)
                && Equals(this.Status, item.Status)
                && Equals(this.AccountPriority, item.AccountPriority)
                && Equals(this.BankAccountType, item.BankAccountType)
                && string.Equals(this.RollNumber, item.RollNumber);
        }

        /// <summary>
        /// Throws on every call; callers must not rely on a UUID for this account type.
        /// </summary>
        public Guid GetUUID()
        {
            throw new NotImplementedException();
        }

    }
}
