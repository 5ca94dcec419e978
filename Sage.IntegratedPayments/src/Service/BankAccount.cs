namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;
    using Sage.Framework.SData;
    using Sage.IntegratedPayments.Model;
    using Sage.IntegratedPayments.Model.Security.Hashing;
    using Sage.IntegratedPayments.Service.Model;
    using IBankAccount = Sage.IntegratedPayments.Service.Model.IBankAccount;

    /// <summary>
    /// Represents a Debtor Bank Account
    /// </summary>
    [SMECollection("debtors")]
    [DataContract]
    public class BankAccount : Framework.PersistentObject, IBankAccount
    {
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [DataMember]
        [Hashable]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the AccountNumber
        /// </summary>
        [DataMember]
        [Hashable]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the SortCode
        /// </summary>
        [DataMember]
        [Hashable]
        public string SortCode { get; set; }

        /// <summary>
        /// Gets or sets the BIC
        /// </summary>
        [DataMember]
        [Hashable]
        public string BIC { get; set; }

        /// <summary>
        /// Gets or sets the IBAN
        /// </summary>
        [DataMember]
        [Hashable]
        public string IBAN { get; set; }

        /// <summary>
        /// Gets or sets the NationalBankId
        /// </summary>
        [DataMember]
        [Hashable]
        public string NationalBankId { get; set; }

        /// <summary>
        /// Gets or sets the RollNumber
        /// </summary>
        [DataMember]
        [Hashable]
        public string RollNumber { get; set; }

        /// <summary>
        /// Gets or sets the CountryCode.
        /// </summary>
        /// <value>
        /// The CountryCode.
        /// </value>
        [DataMember]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the bank account currency currency
        /// </summary>
        [DataMember]
        [Hashable]
        public ISO4217 Currency { get; set; }

        /// <summary>
        /// Explicit interface members forward to the inherited persistent-object values so the
        /// contract satisfies the resource interface.
        /// </summary>
        string IResourceObject.ETag
        {
            get
            {
                return this.ETag;
            }
        }

        System.DateTime IResourceObject.Updated
        {
            get
            {
                return this.Updated;
            }
        }

        System.DateTime IResourceObject.Published
        {
            get
            {
                return this.Published;
            }
        }

        /// <summary>
        /// Exposes the persistent UUID through the unique-object interface; the hash comparer looks
        /// for a UUID property by name.
        /// </summary>
        System.Guid IUniqueObject.UUID
        {
            get
            {
                return this.UUID;
            }
        }

        /// <summary>
        /// Status has no DataMember, so it is not sent to clients, and it is not part of the
        /// checksum.
        /// </summary>
        public BankAccountStatus Status { get; set; }
        
        /// <summary>
        /// Gets or sets the bank account Type
        /// </summary>
        [DataMember]
        public BankAccountType AccountType { get; set; }
    }
}
