using System;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Interfaces
{
    /// <summary>
    /// Interface that defines the bank account types that all payee bank accounts should implement.
    /// </summary>
    public interface IPayeeBankAccount : ICloneable
    {
        string AccountName { get; set; }
        string AccountNumber { get; set; }
        string SortCode { get; set; }
        string BIC { get; set; }
        string IBAN { get; set; }

        PaymentsAccountTypes AccountType { get; set; }
        BankAccountStatus Status { get; set; }
        ISOCountryCodes CountryCode { get; set; }
        CurrencyCode Currency { get; set; }
        BankAccountPriority AccountPriority { get; set; }
        string RollNumber { get; set; }

        BankAccountType BankAccountType { get; set; }

        /// <summary>
        /// The UUID identifies the account and is what a payment's CreditorBankAccountID refers to.
        /// </summary>
        Guid GetUUID();
    }
}
