/*
 * Holds a company record as a projection: mostly flat string properties that are set directly,
 * plus three nested objects (ContactDetails, HMRCBankAccount and HMRCAddress). The individual
 * lines of those nested objects are also exposed through read-only getters that use ?., so a
 * missing nested object yields null instead of throwing. IncludeInSearch tags sit on stored and
 * derived properties alike, so nested values are searchable as flat strings without being stored
 * twice. Clone builds a new Company over the same State and copies the settable properties, while
 * GetHashCode folds a fixed list of them into one running value. Navigation returns the base
 * navigation object cast with as, so it is null when that object does not implement
 * ICompanyNavigation.
 */
using System;
using GDPR.DomainServices.Interfaces.DataProxies.Navigation;
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Projection keyed by CompanyIdentifier. The IState passed to the constructor goes straight to
    /// the base class, and Clone reads it back through base.State, so a copy is constructed over
    /// the same state reference as its source.
    /// </summary>
    public class Company : BaseProjectedDomainEntity<CompanyIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public Company(IState state) : base(state) { }

        /// <summary>
        /// Returns CompanyEntity as the entity type behind this projection. The result is a
        /// constant and does not depend on any property of the instance.
        /// </summary>
        public override Type EntityType { get { return typeof(CompanyEntity); } }

        #region IProxyRequireDirectAccess implementation

        /// <summary>
        /// Navigation object that provides navigation data required by business entity mappers.
        /// This object must only be accessed in the context of an IBusinessEntityMapper implementation.
        /// </summary>
        public ICompanyNavigation Navigation { get { return base.Navigation as ICompanyNavigation; } }

        #endregion

        /// <summary>
        /// Name
        /// </summary>
        [IncludeInSearch( "Company Name" )]
        public string      Name            { get; set; }

        /// <summary>
        /// Address
        /// </summary>
        [IncludeInSearch( "Address Line 1" )]
        public string      Line1           { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        [IncludeInSearch( "Address Line 2" )]
        public string      Line2           { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        [IncludeInSearch( "Address Line 3" )]
        public string      Line3           { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        [IncludeInSearch( "Address Line 4" )]
        public string      Line4           { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        [IncludeInSearch( "Address Line 5" )]
        public string      Line5           { get; set; }
        /// <summary>
        /// Address Postcode
        /// </summary>
        [IncludeInSearch( "" )]
        public string      Postcode        { get; set; }

        /// <summary>
        /// Contact Telephone Number
        /// </summary>
        [IncludeInSearch("")]
        public string      Telephone       { get; set; }
        /// <summary>
        /// HMRC - Tax Office Name
        /// </summary>
        [IncludeInSearch("Tax Office Name")]
        public string      TaxOfficeName   { get; set; }
        /// <summary>
        /// HMRC - Tax District
        /// </summary>
        [IncludeInSearch("Tax District")]
        public string      TaxDistrict     { get; set; }
        /// <summary>
        /// HMRC - Tax Reference
        /// </summary>
        [IncludeInSearch("Tax Reference")]
        public string      TaxReference    { get; set; }
        /// <summary>
        /// HMRC - Accounts Office Reference Part2
        /// </summary>
        [IncludeInSearch("Accounts Office Reference Part 2")]
        public string      AccountsOfficeReferencePart2
                                           { get; set; }
        /// <summary>
        /// HMRC - Accounts Office Reference Part3
        /// </summary>
        [IncludeInSearch("Accounts Office Reference Part 3")]
        public string      AccountsOfficeReferencePart3
                                           { get; set; }
        /// <summary>
        /// HMRC - Payroll Id
        /// </summary>
        [IncludeInSearch("Payroll ID")]
        public string      PayrollId       { get; set; }
        /// <summary>
        /// NatWest - BanklineRef
        /// </summary>
        [IncludeInSearch("")]
        public string      NatWestBanklineRef 
                                           { get; set; }

        /// <summary>
        /// HMRC - Country
        /// </summary>
        [IncludeInSearch("")]
        public string      HMRCCountry     { get; set; }
        /// <summary>
        /// HMRC - Sage ePayments PayeeID
        /// </summary>
        [IncludeInSearch("")]
        public string      SagePaymentsPayeeID
                                           { get; set; }

        /// <summary>
        /// Analysis 1
        /// </summary>
        [IncludeInSearch("Analysis 1")]
        public string      Analysis1       { get; set; }
        /// <summary>
        /// Analysis 2
        /// </summary>
        [IncludeInSearch("Analysis 2")]
        public string      Analysis2       { get; set; }
        /// <summary>
        /// Analysis 3
        /// </summary>
        [IncludeInSearch("Analysis 3")]
        public string      Analysis3       { get; set; }
        /// <summary>
        /// Analysis 4
        /// </summary>
        [IncludeInSearch("Analysis 4")]
        public string      Analysis4       { get; set; }
        /// <summary>
        /// Analysis 5
        /// </summary>
        [IncludeInSearch("Analysis 5")]
        public string      Analysis5       { get; set; }
        /// <summary>
        /// ECON
        /// </summary>
        [IncludeInSearch("")]
        public string      ECON            { get; set; }

        /// <summary>
        /// Custom Absence Reason 1
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 1")]
        public string      CustomAbsence1  { get; set; }
        /// <summary>
        /// Custom Absence Reason 2
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 2")]
        public string      CustomAbsence2  { get; set; }
        /// <summary>
        /// Custom Absence Reason 3
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 3")]
        public string      CustomAbsence3  { get; set; }
        /// <summary>
        /// Custom Absence Reason 4
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 4")]
        public string      CustomAbsence4  { get; set; }
        /// <summary>
        /// Custom Absence Reason 5
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 5")]
        public string      CustomAbsence5  { get; set; }
        /// <summary>
        /// Custom Absence Reason 6
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 6")]
        public string      CustomAbsence6  { get; set; }
        /// <summary>
        /// Custom Absence Reason 7
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 7")]
        public string      CustomAbsence7  { get; set; }
        /// <summary>
        /// Custom Absence Reason 8
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 8")]
        public string      CustomAbsence8  { get; set; }
        /// <summary>
        /// Custom Absence Reason 9
        /// </summary>
        [IncludeInSearch("Custom Absence Reason 9")]
        public string      CustomAbsence9  { get; set; }

        /// <summary>
        /// BACS - Client Service User Number
        /// </summary>
        [IncludeInSearch("")]
        public string      CsaRef          { get; set; }

        /// <summary>
        /// Contact Details for HMRC
        /// </summary>
        public ContactDetailsEntity    ContactDetails    { get; set; }
        /// <summary>
        /// HMRC Payment Bank Account Details
        /// </summary>
        public BankAccountEntity       HMRCBankAccount   { get; set; }
        /// <summary>
        /// HMRC Payment Address
        /// </summary>
        public AddressEntity           HMRCAddress       { get; set; }

        #region IncludeInSearch( Paths )

        /// <summary>
        /// HMRC Telephone
        /// </summary>
        [IncludeInSearch( "Telephone" )]
        public string      ContactDetails_Telephone 
                                                            { get { return ContactDetails?.Telephone; } }
        /// <summary>
        /// HMRC Fax
        /// </summary>
        [IncludeInSearch( "Fax" )]
        public string      ContactDetails_Fax               { get { return ContactDetails?.Fax; } }
        /// <summary>
        /// HMRC Email
        /// </summary>
        [IncludeInSearch( "Email" )]
        public string      ContactDetails_Email             { get { return ContactDetails?.Email; } }
        /// <summary>
        /// HMRC Address Line 1
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 1" )]
        public string      HMRCAddress_Line1                { get { return HMRCAddress?.Line1; } }
        /// <summary>
        /// HMRC Address Line 2
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 2" )]
        public string      HMRCAddress_Line2                { get { return HMRCAddress?.Line2; } }
        /// <summary>
        /// HMRC Address Line 3
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 3" )]
        public string      HMRCAddress_Line3                { get { return HMRCAddress?.Line3; } }
        /// <summary>
        /// HMRC Address Line 4
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 4" )]
        public string      HMRCAddress_Line4                { get { return HMRCAddress?.Line4; } }
        /// <summary>
        /// HMRC Address Line 5
        /// </summary>
        [IncludeInSearch( "HMRC Address Line 5" )]
        public string      HMRCAddress_Line5                { get { return HMRCAddress?.Line5; } }
        /// <summary>
        /// HMRC Address Postcode 
        /// </summary>
        [IncludeInSearch( "HMRC Postcode" )]
        public string      HMRCAddress_Postcode             { get { return HMRCAddress?.Postcode; } }
        /// <summary>
        /// HMRC Sort Code
        /// </summary>
        [IncludeInSearch( "HMRC Bank Sort Code" )]
        public string      HMRCBankAccount_SortCode         { get { return HMRCBankAccount?.SortCode; } }
        /// <summary>
        /// HMRC Account Number
        /// </summary>
        [IncludeInSearch( "HMRC Bank Account Number" )]
        public string      HMRCBankAccount_AccountNumber    { get { return HMRCBankAccount?.AccountNumber; } }
        /// <summary>
        /// HMRC Account Name
        /// </summary>
        [IncludeInSearch( "HMRC Bank Account Name" )]
        public string      HMRCBankAccount_AccountName      { get { return HMRCBankAccount?.AccountName; } }

        #endregion

        #region Property mapped to table column - not used by Company

        /// <summary>
        /// Column SAGE.Company.user_paye_state_default
        /// </summary>
        [IncludeInSearch( "Default Statement of Employment" )]
        public string      DefaultStatement { get; set; }

        /// <summary>
        /// Column SAGE.Company.user_fpci_payment_office
        /// </summary>
        [IncludeInSearch( "HMRC Accounts Office" )]
        public string      HMRCPaymentOffice { get; set; }

        #endregion

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // Every field is copied; the nested entities are shared by reference, so the clone
            // hashes the same as its source. Add a field here whenever it must survive cloning.
            return new Company( base.State )
            {
                Name     = this.Name,
                Line1    = this.Line1,
                Line2    = this.Line2,
                Line3    = this.Line3,
                Line4    = this.Line4,
                Line5    = this.Line5,
                Postcode = this.Postcode,
                Telephone= this.Telephone,
                TaxOfficeName                = this.TaxOfficeName,
                TaxDistrict                  = this.TaxDistrict,
                TaxReference                 = this.TaxReference,
                AccountsOfficeReferencePart2 = this.AccountsOfficeReferencePart2,
                AccountsOfficeReferencePart3 = this.AccountsOfficeReferencePart3,
                PayrollId                    = this.PayrollId,
                NatWestBanklineRef           = this.NatWestBanklineRef,
                HMRCCountry                  = this.HMRCCountry,
                SagePaymentsPayeeID          = this.SagePaymentsPayeeID,
                Analysis1                    = this.Analysis1,
                Analysis2                    = this.Analysis2,
                Analysis3                    = this.Analysis3,
                Analysis4                    = this.Analysis4,
                Analysis5                    = this.Analysis5,
                ECON                         = this.ECON,
                CustomAbsence1               = this.CustomAbsence1,
                CustomAbsence2               = this.CustomAbsence2,
                CustomAbsence3               = this.CustomAbsence3,
                CustomAbsence4               = this.CustomAbsence4,
                CustomAbsence5               = this.CustomAbsence5,
                CustomAbsence6               = this.CustomAbsence6,
                CustomAbsence7               = this.CustomAbsence7,
                CustomAbsence8               = this.CustomAbsence8,
                CustomAbsence9               = this.CustomAbsence9,
                CsaRef                       = this.CsaRef,
                ContactDetails               = this.ContactDetails,
                HMRCBankAccount              = this.HMRCBankAccount,
                HMRCAddress                  = this.HMRCAddress,
                DefaultStatement             = this.DefaultStatement,
                HMRCPaymentOffice            = this.HMRCPaymentOffice
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The seed 37 is the starting value. Each Entity.Hash call below takes this local by
            // ref and updates it in place, so the value left after the last call is what the
            // method returns.
            int hash = 37;

            // When adding a property, keep this list in step with Clone. If a property is copied
            // but not folded in here, two objects that differ only in that property produce the
            // same hash.
            SDK.DomainServices.Entity.Hash( ref hash, this.Name                            );
            // Address lines one to five are each folded in on their own, in the same order as they
            // are declared.
            SDK.DomainServices.Entity.Hash( ref hash, this.Line1                           );
            SDK.DomainServices.Entity.Hash( ref hash, this.Line2                           );
            SDK.DomainServices.Entity.Hash( ref hash, this.Line3                           );
            SDK.DomainServices.Entity.Hash( ref hash, this.Line4                           );
            SDK.DomainServices.Entity.Hash( ref hash, this.Line5                           );
            // Postcode and Telephone are hashed like the other stored strings. Which properties
            // are hashed does not follow which labels they carry in IncludeInSearch.
            SDK.DomainServices.Entity.Hash( ref hash, this.Postcode                        );
            SDK.DomainServices.Entity.Hash( ref hash, this.Telephone                       );
            // Tax office name, district and reference are folded in one after another, followed by
            // both accounts office reference parts.
            SDK.DomainServices.Entity.Hash( ref hash, this.TaxOfficeName                   );
            SDK.DomainServices.Entity.Hash( ref hash, this.TaxDistrict                     );
            SDK.DomainServices.Entity.Hash( ref hash, this.TaxReference                    );
            // Part2 and Part3 are separate inputs to the hash, so a change to either part is
            // reflected.
            SDK.DomainServices.Entity.Hash( ref hash, this.AccountsOfficeReferencePart2    );
            SDK.DomainServices.Entity.Hash( ref hash, this.AccountsOfficeReferencePart3    );
            // PayrollId is hashed like every other stored string identifier.
            SDK.DomainServices.Entity.Hash( ref hash, this.PayrollId                       );
            // NatWestBanklineRef, HMRCCountry and SagePaymentsPayeeID follow. All three are plain
            // settable strings, hashed the same way as the tax references.
            SDK.DomainServices.Entity.Hash( ref hash, this.NatWestBanklineRef              );
            SDK.DomainServices.Entity.Hash( ref hash, this.HMRCCountry                     );
            SDK.DomainServices.Entity.Hash( ref hash, this.SagePaymentsPayeeID             );
            // All five analysis strings are included, each as a separate call.
            SDK.DomainServices.Entity.Hash( ref hash, this.Analysis1                       );
            SDK.DomainServices.Entity.Hash( ref hash, this.Analysis2                       );
            SDK.DomainServices.Entity.Hash( ref hash, this.Analysis3                       );
            SDK.DomainServices.Entity.Hash( ref hash, this.Analysis4                       );
            SDK.DomainServices.Entity.Hash( ref hash, this.Analysis5                       );
            // ECON is a stored string, so a change to it changes the input to the hash.
            SDK.DomainServices.Entity.Hash( ref hash, this.ECON                            );
            // All nine custom absence reasons are folded in. A change to any one of CustomAbsence1
            // to CustomAbsence9 reaches the hash.
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence1                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence2                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence3                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence4                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence5                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence6                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence7                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence8                  );
            SDK.DomainServices.Entity.Hash( ref hash, this.CustomAbsence9                  );
            // CsaRef is the last stored string in the list; the nested objects follow it.
            SDK.DomainServices.Entity.Hash( ref hash, this.CsaRef                          );
            // The ContactDetails object is passed as a whole. ContactDetails_Telephone,
            // ContactDetails_Fax and ContactDetails_Email are not hashed separately, because they
            // only read from this object. A change to its telephone therefore reaches the hash
            // only through how Entity.Hash treats the nested object.
            SDK.DomainServices.Entity.Hash( ref hash, this.ContactDetails                  );
            // HMRCBankAccount is hashed as one object, for the same reason. The sort code, account
            // number and account name getters derive from it and add nothing of their own.
            SDK.DomainServices.Entity.Hash( ref hash, this.HMRCBankAccount                 );
            // HMRCAddress is hashed as one object. Its five lines and postcode are exposed through
            // getters that read from it, so they are not listed separately.
            SDK.DomainServices.Entity.Hash( ref hash, this.HMRCAddress                     );

            // DefaultStatement and HMRCPaymentOffice are copied by Clone but not folded in above.
            // For example, two Company objects that are identical except for HMRCPaymentOffice
            // return the same hash.
            return hash;
        }
    }
}
