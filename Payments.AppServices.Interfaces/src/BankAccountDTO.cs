#region

using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     Represents the BankAccount model containing the pertinent information needed by Payments
    /// </summary>
    public class BankAccountDTO : IDTO
    {
        /// <summary>
        ///     The account's owner
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        /// <summary>
        /// IDTO members; they hold no bank details.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     The UUID of the bank account - this is the same as the VAM & It is the BankAccountString within Grow
        /// </summary>
        public Guid UUID { get; set; }

        /// <summary>
        ///     The priority of the payee's account
        /// </summary>
        public BankAccountPriority AccountPriority { get; set; }

        /// <summary>
        ///     The account name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        ///     The account number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        ///     The sort code
        /// </summary>
        public string SortCode { get; set; }

        /// <summary>
        ///     The BIC code
        /// </summary>
        public string BIC { get; set; }

        /// <summary>
        ///     The IBAN code
        /// </summary>
        public string IBAN { get; set; }

        /// <summary>
        ///     Defines the Bank account type
        /// </summary>
        public SDK.API.Interfaces.Enumerations.BankAccountType BankAccountType { get; set; }

        /// <summary>
        ///     The roll number
        /// </summary>
        public string RollNumber { get; set; }

        /// <summary>
        ///     The currency code
        /// </summary>
        public CurrencyCode Currency { get; set; }

        /// <summary>
        ///     The account type
        /// </summary>
        public BankAccountType AccountType { get; set; }

        /// <summary>
        ///     Unknown, NotValidated, Validated
        /// </summary>
        public ValidationStatus Status { get; set; }
    }
}
