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
        /// Currency is not hashed, so two accounts differing only in currency get the same hash and
        /// compare equal. AccountType is mixed in twice.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, this.AccountName);
            Entity.Hash(ref hash, this.AccountNumber);
            Entity.Hash(ref hash, this.SortCode);
            Entity.Hash(ref hash, this.BIC);
            Entity.Hash(ref hash, this.IBAN);
            Entity.Hash(ref hash, this.AccountType);
            Entity.Hash(ref hash, this.CountryCode);
            Entity.Hash(ref hash, this.AccountType);
            Entity.Hash(ref hash, this.Status);
            Entity.Hash(ref hash, this.AccountPriority);
            Entity.Hash(ref hash, this.BankAccountType);
            Entity.Hash(ref hash, this.RollNumber);
            return hash;
        }

        /// <summary>
        /// Equality compares hash codes only, so any IPayeeBankAccount with the same hash counts as
        /// equal, including a different class or two accounts whose hashes collide.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as IPayeeBankAccount;
            if (item == null) return false;
            return item.GetHashCode() == this.GetHashCode();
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
