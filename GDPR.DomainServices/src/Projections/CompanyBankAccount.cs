/*
 * Projects a bank account record whose only stored state is AccountDetails. Every searchable
 * string (sort code, account number, IBAN, address lines, contact details, BACS reference) is a
 * read-only getter that walks AccountDetails, and through it Address or ContactDetails, with ?. at
 * each step. A null anywhere along that path yields null instead of an exception. Because
 * everything derives from that one property, Clone and GetHashCode each handle only
 * AccountDetails.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Projection keyed by CompanyBankAccountIdentifier. The constructor forwards IState to the
    /// base class, and Clone reuses base.State for the copy.
    /// </summary>
    public class CompanyBankAccount : BaseProjectedDomainEntity<CompanyBankAccountIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public CompanyBankAccount( IState state ) : base( state ) { }

        /// <summary>
        /// Reports CompanyBankAccountEntity as the entity type this projection corresponds to. The
        /// value is a constant for every instance.
        /// </summary>
        public override Type EntityType { get { return typeof( CompanyBankAccountEntity ); } }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // Only AccountDetails is assigned. The remaining properties have no setters and
            // compute their values from it, so the clone reports the same sort code, address lines
            // and other values as its source.
            return new CompanyBankAccount( base.State )
            {
                AccountDetails = this.AccountDetails
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Starts from the same seed, 37, as the other projections; Entity.Hash updates it in
            // place through ref.
            int hash = 37;

            // AccountDetails is the only input. The derived getters cannot change unless
            // AccountDetails or its nested objects change, so hashing them as well would not
            // change which objects hash alike.
            Entity.Hash( ref hash, this.AccountDetails      );

            // The hash depends on nothing besides the AccountDetails value folded in above.
            return hash;

        }

        #region IncludeInSearch(Paths)

        /// <summary>
        /// Bank Account
        /// </summary>
        public BankAccountEntity AccountDetails     { get; set; }

        /// <summary>
        /// Sort Code
        /// </summary>
        [IncludeInSearch( "Sort Code" )]
        public string SortCode                      { get { return this.AccountDetails?.SortCode; } }

        /// <summary>
        /// Account Number
        /// </summary>
        [IncludeInSearch( "Account Number" )]
        public string AccountNumber                 { get { return this.AccountDetails?.AccountNumber; } }

        /// <summary>
        /// Account Name
        /// </summary>
        [IncludeInSearch( "Account Name" )]
        public string AccountName                   { get { return this.AccountDetails?.AccountName; } }

        /// <summary>
        /// Bank Name
        /// </summary>
        [IncludeInSearch( "Bank Name" )]
        public string BankName                      { get { return this.AccountDetails?.BankName; } }

        /// <summary>
        /// Address Line 1
        /// </summary>
        [IncludeInSearch( "Address Line 1" )]
        public string Line1                         { get { return this.AccountDetails?.Address?.Line1; } }

        /// <summary>
        /// Address Line 2
        /// </summary>
        [IncludeInSearch( "Address Line 2" )]
        public string Line2                         { get { return this.AccountDetails?.Address?.Line2; } }

        /// <summary>
        /// Address Line 3
        /// </summary>
        [IncludeInSearch( "Address Line 3" )]
        public string Line3                         { get { return this.AccountDetails?.Address?.Line3; } }

        /// <summary>
        /// Address Line 4
        /// </summary>
        [IncludeInSearch( "Address Line 4" )]
        public string Line4                         { get { return this.AccountDetails?.Address?.Line4; } }

        /// <summary>
        /// Address Line 5
        /// </summary>
        [IncludeInSearch( "Address Line 5" )]
        public string Line5                         { get { return this.AccountDetails?.Address?.Line5; } }

        /// <summary>
        /// Post Code
        /// </summary>
        [IncludeInSearch("")]
        public string Postcode                      { get { return this.AccountDetails?.Address?.Postcode; } }

        /// <summary>
        /// IBAN
        /// </summary>
        [IncludeInSearch("")]
        public string IBAN                          { get { return this.AccountDetails?.IBAN; } }

        /// <summary>
        /// BIC
        /// </summary>
        [IncludeInSearch("")]
        public string BIC                           { get { return this.AccountDetails?.BIC; } }

        /// <summary>
        /// Roll Number
        /// </summary>
        [IncludeInSearch( "B/Soc Roll Number" )]
        public string RollNumber                    { get { return this.AccountDetails?.RollNumber; } }

        /// <summary>
        /// Telephone
        /// </summary>
        [IncludeInSearch("")]
        public string Telephone                     { get { return this.AccountDetails?.ContactDetails?.Telephone; } }

        /// <summary>
        /// Fax
        /// </summary>
        [IncludeInSearch("")]
        public string Fax                           { get { return this.AccountDetails?.ContactDetails?.Fax; } }

        /// <summary>
        /// Email
        /// </summary>
        [IncludeInSearch("")]
        public string Email                         { get { return this.AccountDetails?.ContactDetails?.Email; } }

        /// <summary>
        /// BACS Reference
        /// </summary>
        [IncludeInSearch( "BACS Reference" )]
        public string BACSReference                 { get { return this.AccountDetails?.BACSReference; } }

        #endregion
    }
}
