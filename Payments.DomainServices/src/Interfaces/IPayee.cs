using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Interfaces
{
    /// <summary>
    /// Interface that defines the properties that all payees should implement.
    /// </summary>
    public interface IPayee : ICloneable
    {
        CreditorType CreditorType { get; }
        CreditorStatus CreditorStatus { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Address1 { get; set; }
        string Address2 { get; set; }
        string Address3 { get; set; }
        string Address4 { get; set; }
        string PostalCode { get; set; }
        string City { get; set; }
        string Country { get; set; }
        /// <summary>
        /// This links the payee to the payments payee recorded in its association.
        /// </summary>
        string SagePaymentsPayeeID { get; set; }
        ICollection<IPayeeBankAccount> BankAccounts { get; set; }

        /// <summary>
        /// Loads bank accounts from database and stores them in BankAccounts property.
        /// </summary>
        void LoadBankAccounts();

        /// <summary>
        /// Retrieves a normalised hash code of this payee
        /// </summary>
        /// <param name="numAccountsToInclude">
        /// A flag on how many payee bank accounts to include in the hash
        /// This is because certain data sources have to be matched with multiple bank
        /// accounts for a payee, but others only require one
        /// </param>
        /// <returns>Normalised hash code of the payee</returns>
        int GetNormalisedHashCode(int numAccountsToInclude);
    }
}
