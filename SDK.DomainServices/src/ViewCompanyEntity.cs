using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// View company Entity.
    /// </summary>
    [AccessTableSource("view_company")]
    [MetadataType(typeof(ViewCompanyEntityMetadata))]
    public class ViewCompanyEntity : IDomainEntity, ICloneable
    {
        #region Identity

        /// <summary>
        /// Gets or sets unique ID of this entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            // Returns the stored identifier typed as the interface; the concrete type is always
            // ViewCompanyIdentifier or null.
            get
            {
                // The field starts as a new ViewCompanyIdentifier, so UID is non-null unless a
                // caller explicitly sets it to null.
                return uid;
            }

            // The setter accepts the interface but stores the concrete type.
            set
            {
                // The explicit cast throws InvalidCastException for any IIdentifier that is not a
                // ViewCompanyIdentifier; a null value passes the cast and leaves UID null, which
                // Validate then reports.
                uid = (ViewCompanyIdentifier)value;
            }
        }
                                        
        /// <summary>
        /// Gets or sets the parent of this entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            // Returns the parent identifier field, which is initialised to a new CompanyIdentifier
            // and is never reassigned by the code in this class.
            get
            {
                return parent;
            }

            // The incoming value is not stored; the only effect of this setter is to recreate the
            // UID when it is null.
            set
            {
                // Guards against overwriting an identity that has already been assigned.
                if (uid == null)
                {
                    // Gives the entity a fresh, empty identifier so that later reads of UID are
                    // non-null.
                    uid = new ViewCompanyIdentifier();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this type has a parent.
        /// </summary>
        public virtual bool HasParent
        {
            // This entity type always reports a parent, whatever the parent value holds.
            get { return true; }
        }

        /// <summary>
        /// Gets the type used for setting/retrieving this entity's identity.
        /// </summary>
        public virtual Type IdentityType
        {
            // Callers use this type to build or convert identities, so it must match the cast in
            // the UID setter.
            get { return typeof(ViewCompanyIdentifier); }
        }

        /// <summary>
        /// Gets the type used for setting/retrieving this entity's parent identity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            // Must match the type of the parent field, CompanyIdentifier.
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region IValidatableObject
        /// <summary>
        /// The method is an iterator: nothing is checked until the caller enumerates the result,
        /// and each enumeration repeats all the checks.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Check the identity
            if (UID == null)
            {
                // The identity error is yielded first, and the attribute-based checks still run
                // afterwards, so a caller may see several results for one entity.
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // Runs the checks declared on the properties and on ViewCompanyEntityMetadata, such as
            // the minimum lengths on NLTransReference and VarianceBasis. Under DataAnnotations
            // rules a null string passes StringLength, so only a non-null empty string fails the
            // minimum length of one.
            foreach (ValidationResult result in EntityValidator.Validate<ViewCompanyEntity>(this, validationContext))
            {
                // Results are passed through unchanged, so their member names and messages come
                // from the attribute checks themselves.
                yield return result;
            }
        }

        #endregion

        #region Members
        /// <summary>
        /// Gets and sets the unique ID of this entity.
        /// </summary>
        private ViewCompanyIdentifier uid = new ViewCompanyIdentifier();

        /// <summary>
        /// Gets and sets the parent identity of this entity.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        /// <summary>
        /// The constructor sets defaults for columns that need a usable value before any data is
        /// loaded; columns not listed here start as null, false or zero by language default. Values
        /// read from the view overwrite these defaults.
        /// </summary>
        public ViewCompanyEntity()
        {
            // Zero is an explicit value rather than null, so code reading CashRound gets a number
            // without a null check on a new entity.
            CashRound = 0;
            // RetireMale and RetireFemale are non-nullable Int16, so both start at 65 rather than
            // zero; each must stay within the Int16 range of -32768 to 32767.
            RetireMale = 65;
            RetireFemale = 65;
            // The cheque counters start at zero rather than null, so a new entity can be read or
            // incremented without a null check.
            FirstCheque = 0;
            NextCheque = 0;
            // This default is six characters long and so satisfies the minimum length of one
            // required by the StringLength attribute on NLTransReference.
            NLTransReference = "PAYROL";
            // The five analysis labels default to their own property names, so a new company shows
            // readable headings rather than blanks.
            Analysis1 = "Analysis1";
            Analysis2 = "Analysis2";
            Analysis3 = "Analysis3";
            Analysis4 = "Analysis4";
            Analysis5 = "Analysis5";
            // The nine custom absence labels default to numbered captions, from "Custom 1" to
            // "Custom 9".
            CustomAbsence1 = "Custom 1";
            CustomAbsence2 = "Custom 2";
            CustomAbsence3 = "Custom 3";
            CustomAbsence4 = "Custom 4";
            CustomAbsence5 = "Custom 5";
            CustomAbsence6 = "Custom 6";
            CustomAbsence7 = "Custom 7";
            CustomAbsence8 = "Custom 8";
            CustomAbsence9 = "Custom 9";
            // NationalHolidays, NLinkDestination and CustomReportSettings are nullable Int16
            // values given an explicit zero instead of null.
            NationalHolidays = 0;
            NLinkDestination = 0;
            CustomReportSettings = 0;
            // StoreHistData starts at 4 rather than zero; the code here gives no meaning to the
            // number, so keep it when changing defaults.
            StoreHistData = 4;
            // The sort code default is a formatted placeholder made of zeros and dashes, not an
            // empty string, so code that splits or formats it finds the expected separators.
            SortCode = "0-0-0";
            // The non-nullable boolean defaults are written out explicitly even though false is
            // already the language default.
            UseBankAcctForEPS = false;
            // The Sage contact fields are pre-filled with sample contact details; the third to
            // fifth address lines have no default and stay null.
            SageAddr1 = "1 Sample Road";
            SageAddr2 = "Sampletown";
            SageTel = "01234 567 890";
            SagePostCode = "AB1 2CD";
            SageFax = "01234 567 891";
            SageEMail = "support@vendor.example";
            // The GARRADEX pension settings start disabled, with the tier provider set to zero instead
            // of null.
            GARRADEXPensionsEnabled = false;
            GARRADEXTieredPensionProvider = 0;
            // NetOfForeignTax and PensionPAYEScheme are non-nullable, so false here is the value a
            // new record carries until one is loaded.
            NetOfForeignTax = false;
            PensionPAYEScheme = false;
            // The apprenticeship levy split is off, and its allowance and threshold start at 0.00
            // as non-null doubles, so arithmetic on a new entity yields a number rather than null.
            ApprenticeshipLevyCoSplit = false;
            ApprenticeshipLevyCoAllowance = 0.00;
            ApprenticeshipLevyCoThreshold = 0.00;
            // The GARRADEXEmployerType property is mapped to the EmployerType column, so its column
            // name differs from its property name, unlike the other properties.
            GARRADEXEmployerType = 0;
        }

        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Addr1")]
        public virtual string Addr1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Addr2")]
        public virtual string Addr2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Addr3")]
        public virtual string Addr3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Addr4")]
        public virtual string Addr4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Addr5")]
        public virtual string Addr5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Postcode")]
        public virtual string Postcode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Tel")]
        public virtual string Tel { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("TaxOfficeName")]
        public virtual string TaxOfficeName { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("TaxDistrict")]
        public virtual string TaxDistrict { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("TaxRef")]
        public virtual string TaxRef { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Fax")]
        public virtual string Fax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("EMail")]
        public virtual string EMail { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRReference_2")]
        public virtual string IRReference_2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRReference_3")]
        public virtual string IRReference_3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAccOfficeName")]
        public virtual string IRBankAccOfficeName { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAccSortCode")]
        public virtual string IRBankAccSortCode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAccNumber")]
        public virtual string IRBankAccNumber { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAccName")]
        public virtual string IRBankAccName { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAddress1")]
        public virtual string IRBankAddress1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAddress2")]
        public virtual string IRBankAddress2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAddress3")]
        public virtual string IRBankAddress3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAddress4")]
        public virtual string IRBankAddress4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankAddress5")]
        public virtual string IRBankAddress5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankPostcode")]
        public virtual string IRBankPostcode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRBankCountry")]
        public virtual string IRBankCountry { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("PayrollId")]
        public virtual string PayrollId { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NatWestBanklineRef")]
        public virtual string NatWestBanklineRef { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("MergedData")]
        public virtual Int32? MergedData { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("EnrolmentReviewDate")]
        public virtual DateTime? EnrolmentReviewDate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CashRound")]
        public virtual Double? CashRound { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("RetireMale")]
        public virtual Int16 RetireMale { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("RetireFemale")]
        public virtual Int16 RetireFemale { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("FirstCheque")]
        public virtual Int32? FirstCheque { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NextCheque")]
        public virtual Int32? NextCheque { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("NLTransReference")]
        public virtual String NLTransReference { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("HolYearStartDate")]
        public virtual DateTime? HolYearStartDate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AbsYearStartDate")]
        public virtual DateTime? AbsYearStartDate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AutoNICHolFlag")]
        public virtual Int32? AutoNICHolFlag { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IncStatWkFlag")]
        public virtual Int32? IncStatWkFlag { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AddAbsCommentFlag")]
        public virtual Int32? AddAbsCommentFlag { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("V52DiaryStyleFlag")]
        public virtual Int32? V52DiaryStyleFlag { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ShowZeroVal")]
        public virtual Int32? ShowZeroVal { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Analysis1")]
        public virtual String Analysis1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Analysis2")]
        public virtual String Analysis2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Analysis3")]
        public virtual String Analysis3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Analysis4")]
        public virtual String Analysis4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("Analysis5")]
        public virtual String Analysis5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ForecastByCV")]
        public virtual Int32? ForecastByCV { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ECON")]
        public virtual String ECON { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence1")]
        public virtual String CustomAbsence1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence2")]
        public virtual String CustomAbsence2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence3")]
        public virtual String CustomAbsence3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence4")]
        public virtual String CustomAbsence4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence5")]
        public virtual String CustomAbsence5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence6")]
        public virtual String CustomAbsence6 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence7")]
        public virtual String CustomAbsence7 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence8")]
        public virtual String CustomAbsence8 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomAbsence9")]
        public virtual String CustomAbsence9 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NationalHolidays")]
        public virtual Int16? NationalHolidays { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AutoUpdateDiaryFlag")]
        public virtual Int32? AutoUpdateDiaryFlag { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkEnabled")]
        public virtual Int32? NLinkEnabled { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkDestination")]
        public virtual Int16? NLinkDestination { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkPath")]
        public virtual String NLinkPath { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkCCOverride")]
        public virtual Int32? NLinkCCOverride { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkEEDataPNL")]
        public virtual Int32? NLinkEEDataPNL { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkEEDataBS")]
        public virtual Int32? NLinkEEDataBS { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CustomReportSettings")]
        public virtual Int16? CustomReportSettings { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkBlankOverride")]
        public virtual Int32? NLinkBlankOverride { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AutoAdvanceNetToGross")]
        public virtual Int32? AutoAdvanceNetToGross { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("StoreHistData")]
        public virtual Int32? StoreHistData { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkEEDataPNLCC")]
        public virtual Int32? NLinkEEDataPNLCC { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkEEDataBSCC")]
        public virtual Int32? NLinkEEDataBSCC { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("VarianceBasedAvePay")]
        public virtual Int32? VarianceBasedAvePay { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("VarianceBasedLastUpdate")]
        public virtual Int32? VarianceBasedLastUpdate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AdviseVariances")]
        public virtual Int32? AdviseVariances { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("VarianceBasis")]
        public virtual String VarianceBasis { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("MultipleYTDsExist")]
        public virtual Int32? MultipleYTDsExist { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CessationDate")]
        public virtual DateTime? CessationDate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkUseFunds")]
        public virtual Int32? NLinkUseFunds { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NLinkDataPath")]
        public virtual String NLinkDataPath { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("OnlineUpdateCheck")]
        public virtual Int32? OnlineUpdateCheck { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("OnlineUpdatePrompt")]
        public virtual Int32? OnlineUpdatePrompt { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("MinimumWageOptOut")]
        public virtual Int32? MinimumWageOptOut { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DefaultStatement")]
        public virtual String DefaultStatement { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ClearEnterPaymentNotes")]
        public virtual Int32? ClearEnterPaymentNotes { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("UseOldSSPEntry")]
        public virtual Int32? UseOldSSPEntry { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SortCode")]
        public virtual String SortCode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAcctNumber")]
        public virtual String BankAcctNumber { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAcctName")]
        public virtual String BankAcctName { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BldSocNumber")]
        public virtual String BldSocNumber { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BACSReference")]
        public virtual String BACSReference { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankName")]
        public virtual String BankName { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAddress1")]
        public virtual String BankAddress1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAddress2")]
        public virtual String BankAddress2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAddress3")]
        public virtual String BankAddress3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAddress4")]
        public virtual String BankAddress4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankAddress5")]
        public virtual String BankAddress5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankPostcode")]
        public virtual String BankPostcode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankTelephone")]
        public virtual String BankTelephone { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankFax")]
        public virtual String BankFax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("AccountType")]
        public virtual String AccountType { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BankEMail")]
        public virtual String BankEMail { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("EBankComponent")]
        public virtual String EBankComponent { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IBAN")]
        public virtual String IBAN { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("BIC")]
        public virtual String BIC { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("UseBankAcctForEPS")]
        public virtual Boolean UseBankAcctForEPS { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRAddr1")]
        public virtual String IRAddr1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRAddr2")]
        public virtual String IRAddr2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRAddr3")]
        public virtual String IRAddr3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRAddr4")]
        public virtual String IRAddr4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRAddr5")]
        public virtual String IRAddr5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRPostcode")]
        public virtual String IRPostcode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRContact")]
        public virtual String IRContact { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRTel")]
        public virtual String IRTel { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSAddr1")]
        public virtual String DSSAddr1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSAddr2")]
        public virtual String DSSAddr2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSAddr3")]
        public virtual String DSSAddr3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSAddr4")]
        public virtual String DSSAddr4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSAddr5")]
        public virtual String DSSAddr5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSPostcode")]
        public virtual String DSSPostcode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSContact")]
        public virtual String DSSContact { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSTel")]
        public virtual String DSSTel { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageAddr1")]
        public virtual String SageAddr1 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageAddr2")]
        public virtual String SageAddr2 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageAddr3")]
        public virtual String SageAddr3 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageAddr4")]
        public virtual String SageAddr4 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageAddr5")]
        public virtual String SageAddr5 { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageTel")]
        public virtual String SageTel { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SagePostCode")]
        public virtual String SagePostCode { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageFax")]
        public virtual String SageFax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SageEMail")]
        public virtual String SageEMail { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IRFax")]
        public virtual String IRFax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("IREMail")]
        public virtual String IREMail { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSFax")]
        public virtual String DSSFax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSEMail")]
        public virtual String DSSEMail { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("DSSRef")]
        public virtual String DSSRef { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CsaReference")]
        public virtual String CsaReference { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("SAUTRef")]
        public virtual String SAUTRef { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("CorporationTaxRef")]
        public virtual String CorporationTaxRef { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("GARRADEXPensionsEnabled")]
        public virtual Boolean GARRADEXPensionsEnabled { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("GARRADEXTieredPensionProvider")]
        public virtual Int16? GARRADEXTieredPensionProvider { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("GARRADEXTiersStartDate")]
        public virtual DateTime? GARRADEXTiersStartDate { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("NetOfForeignTax")]
        public virtual Boolean NetOfForeignTax { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("PensionPAYEScheme")]
        public virtual Boolean PensionPAYEScheme { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("UUID")]
        public virtual String UUID { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoSplit")]
        public virtual Boolean ApprenticeshipLevyCoSplit { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoAllowance")]
        public virtual Double? ApprenticeshipLevyCoAllowance { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoThreshold")]
        public virtual Double? ApprenticeshipLevyCoThreshold { get; set; }
        /// <summary>
        /// Gets and sets this entity.
        /// </summary>
        [AccessColumnSource("EmployerType")]
        public virtual Int16? GARRADEXEmployerType { get; set; }


        /// <summary>
        /// Clone copies every mapped column property into a new entity, so a column added to the
        /// class must also be added here or the copy silently keeps the constructor default for it.
        /// The private uid and parent fields are not assigned here, so the copy gets the fresh
        /// identifiers created by the field initializers rather than this entity's identity.
        /// Reference-typed values such as the strings are assigned by reference, which is harmless
        /// because strings are immutable; every other property is a value type or a nullable value
        /// type and is copied by value.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCompanyEntity
            {
                Addr1 = Addr1,
                Addr2 = Addr2,
                Addr3 = Addr3,
                Addr4 = Addr4,
                Addr5 = Addr5,
                Postcode = Postcode,
                Tel = Tel,
                TaxOfficeName = TaxOfficeName,
                TaxDistrict = TaxDistrict,
                TaxRef = TaxRef,
                Fax = Fax,
                EMail = EMail,
                IRReference_2 = IRReference_2,
                IRReference_3 = IRReference_3,
                IRBankAccOfficeName = IRBankAccOfficeName,
                IRBankAccSortCode = IRBankAccSortCode,
                IRBankAccNumber = IRBankAccNumber,
                IRBankAccName = IRBankAccName,
                IRBankAddress1 = IRBankAddress1,
                IRBankAddress2 = IRBankAddress2,
                IRBankAddress3 = IRBankAddress3,
                IRBankAddress4 = IRBankAddress4,
                IRBankAddress5 = IRBankAddress5,
                IRBankPostcode = IRBankPostcode,
                IRBankCountry = IRBankCountry,
                PayrollId = PayrollId,
                NatWestBanklineRef = NatWestBanklineRef,
                MergedData = MergedData,
                EnrolmentReviewDate = EnrolmentReviewDate,
                CashRound = CashRound,
                RetireMale = RetireMale,
                RetireFemale = RetireFemale,
                FirstCheque = FirstCheque,
                NextCheque = NextCheque,
                NLTransReference = NLTransReference,
                HolYearStartDate = HolYearStartDate,
                AbsYearStartDate = AbsYearStartDate,
                AutoNICHolFlag = AutoNICHolFlag,
                IncStatWkFlag = IncStatWkFlag,
                AddAbsCommentFlag = AddAbsCommentFlag,
                V52DiaryStyleFlag = V52DiaryStyleFlag,
                ShowZeroVal = ShowZeroVal,
                Analysis1 = Analysis1,
                Analysis2 = Analysis2,
                Analysis3 = Analysis3,
                Analysis4 = Analysis4,
                Analysis5 = Analysis5,
                ForecastByCV = ForecastByCV,
                ECON = ECON,
                CustomAbsence1 = CustomAbsence1,
                CustomAbsence2 = CustomAbsence2,
                CustomAbsence3 = CustomAbsence3,
                CustomAbsence4 = CustomAbsence4,
                CustomAbsence5 = CustomAbsence5,
                CustomAbsence6 = CustomAbsence6,
                CustomAbsence7 = CustomAbsence7,
                CustomAbsence8 = CustomAbsence8,
                CustomAbsence9 = CustomAbsence9,
                NationalHolidays = NationalHolidays,
                AutoUpdateDiaryFlag = AutoUpdateDiaryFlag,
                NLinkEnabled = NLinkEnabled,
                NLinkDestination = NLinkDestination,
                NLinkPath = NLinkPath,
                NLinkCCOverride = NLinkCCOverride,
                NLinkEEDataPNL = NLinkEEDataPNL,
                NLinkEEDataBS = NLinkEEDataBS,
                CustomReportSettings = CustomReportSettings,
                NLinkBlankOverride = NLinkBlankOverride,
                AutoAdvanceNetToGross = AutoAdvanceNetToGross,
                StoreHistData = StoreHistData,
                NLinkEEDataPNLCC = NLinkEEDataPNLCC,
                NLinkEEDataBSCC = NLinkEEDataBSCC,
                VarianceBasedAvePay = VarianceBasedAvePay,
                VarianceBasedLastUpdate = VarianceBasedLastUpdate,
                AdviseVariances = AdviseVariances,
                VarianceBasis = VarianceBasis,
                MultipleYTDsExist = MultipleYTDsExist,
                CessationDate = CessationDate,
                NLinkUseFunds = NLinkUseFunds,
                NLinkDataPath = NLinkDataPath,
                OnlineUpdateCheck = OnlineUpdateCheck,
                OnlineUpdatePrompt = OnlineUpdatePrompt,
                MinimumWageOptOut = MinimumWageOptOut,
                DefaultStatement = DefaultStatement,
                ClearEnterPaymentNotes = ClearEnterPaymentNotes,
                UseOldSSPEntry = UseOldSSPEntry,
                SortCode = SortCode,
                BankAcctNumber = BankAcctNumber,
                BankAcctName = BankAcctName,
                BldSocNumber = BldSocNumber,
                BACSReference = BACSReference,
                BankName = BankName,
                BankAddress1 = BankAddress1,
                BankAddress2 = BankAddress2,
                BankAddress3 = BankAddress3,
                BankAddress4 = BankAddress4,
                BankAddress5 = BankAddress5,
                BankPostcode = BankPostcode,
                BankTelephone = BankTelephone,
                BankFax = BankFax,
                AccountType = AccountType,
                BankEMail = BankEMail,
                EBankComponent = EBankComponent,
                IBAN = IBAN,
                BIC = BIC,
                UseBankAcctForEPS = UseBankAcctForEPS,
                IRAddr1 = IRAddr1,
                IRAddr2 = IRAddr2,
                IRAddr3 = IRAddr3,
                IRAddr4 = IRAddr4,
                IRAddr5 = IRAddr5,
                IRPostcode = IRPostcode,
                IRContact = IRContact,
                IRTel = IRTel,
                DSSAddr1 = DSSAddr1,
                DSSAddr2 = DSSAddr2,
                DSSAddr3 = DSSAddr3,
                DSSAddr4 = DSSAddr4,
                DSSAddr5 = DSSAddr5,
                DSSPostcode = DSSPostcode,
                DSSContact = DSSContact,
                DSSTel = DSSTel,
                SageAddr1 = SageAddr1,
                SageAddr2 = SageAddr2,
                SageAddr3 = SageAddr3,
                SageAddr4 = SageAddr4,
                SageAddr5 = SageAddr5,
                SageTel = SageTel,
                SagePostCode = SagePostCode,
                SageFax = SageFax,
                SageEMail = SageEMail,
                IRFax = IRFax,
                IREMail = IREMail,
                DSSFax = DSSFax,
                DSSEMail = DSSEMail,
                DSSRef = DSSRef,
                CsaReference = CsaReference,
                SAUTRef = SAUTRef,
                CorporationTaxRef = CorporationTaxRef,
                GARRADEXPensionsEnabled = GARRADEXPensionsEnabled,
                GARRADEXTieredPensionProvider = GARRADEXTieredPensionProvider,
                GARRADEXTiersStartDate = GARRADEXTiersStartDate,
                NetOfForeignTax = NetOfForeignTax,
                PensionPAYEScheme = PensionPAYEScheme,
                UUID = UUID,
                ApprenticeshipLevyCoSplit = ApprenticeshipLevyCoSplit,
                ApprenticeshipLevyCoAllowance = ApprenticeshipLevyCoAllowance,
                ApprenticeshipLevyCoThreshold = ApprenticeshipLevyCoThreshold,
                GARRADEXEmployerType = GARRADEXEmployerType,
            };
        }

        /// <summary>
        /// The hash is built from the mapped column properties only, in the same order in which
        /// they are declared and cloned. UID and Parent do not take part, so two entities with
        /// different identities but equal column values produce the same hash. Because each step
        /// feeds the running value into the next, reordering these calls changes every hash
        /// produced, which matters to anything that stored or compared earlier results. A new
        /// column must be added here as well as in Clone to take part in the hash.
        /// </summary>
        public override int GetHashCode()
        {
            // A non-zero seed means that an entity whose fields all contribute nothing still
            // starts from a fixed, non-zero value.
            int hash = 37;
            // Each call folds one property value into the running hash through the ref parameter;
            // null and empty values are handled inside Entity.Hash.
            Entity.Hash(ref hash, Addr1);
            Entity.Hash(ref hash, Addr2);
            Entity.Hash(ref hash, Addr3);
            Entity.Hash(ref hash, Addr4);
            Entity.Hash(ref hash, Addr5);
            Entity.Hash(ref hash, Postcode);
            Entity.Hash(ref hash, Tel);
            Entity.Hash(ref hash, TaxOfficeName);
            Entity.Hash(ref hash, TaxDistrict);
            Entity.Hash(ref hash, TaxRef);
            Entity.Hash(ref hash, Fax);
            Entity.Hash(ref hash, EMail);
            Entity.Hash(ref hash, IRReference_2);
            Entity.Hash(ref hash, IRReference_3);
            Entity.Hash(ref hash, IRBankAccOfficeName);
            Entity.Hash(ref hash, IRBankAccSortCode);
            Entity.Hash(ref hash, IRBankAccNumber);
            Entity.Hash(ref hash, IRBankAccName);
            Entity.Hash(ref hash, IRBankAddress1);
            Entity.Hash(ref hash, IRBankAddress2);
            Entity.Hash(ref hash, IRBankAddress3);
            Entity.Hash(ref hash, IRBankAddress4);
            Entity.Hash(ref hash, IRBankAddress5);
            Entity.Hash(ref hash, IRBankPostcode);
            Entity.Hash(ref hash, IRBankCountry);
            Entity.Hash(ref hash, PayrollId);
            Entity.Hash(ref hash, NatWestBanklineRef);
            // From here the nullable numeric and date columns are mixed in with the strings, so
            // Entity.Hash must accept both reference and nullable value types.
            Entity.Hash(ref hash, MergedData);
            Entity.Hash(ref hash, EnrolmentReviewDate);
            Entity.Hash(ref hash, CashRound);
            Entity.Hash(ref hash, RetireMale);
            Entity.Hash(ref hash, RetireFemale);
            Entity.Hash(ref hash, FirstCheque);
            Entity.Hash(ref hash, NextCheque);
            Entity.Hash(ref hash, NLTransReference);
            Entity.Hash(ref hash, HolYearStartDate);
            Entity.Hash(ref hash, AbsYearStartDate);
            Entity.Hash(ref hash, AutoNICHolFlag);
            Entity.Hash(ref hash, IncStatWkFlag);
            Entity.Hash(ref hash, AddAbsCommentFlag);
            Entity.Hash(ref hash, V52DiaryStyleFlag);
            Entity.Hash(ref hash, ShowZeroVal);
            Entity.Hash(ref hash, Analysis1);
            Entity.Hash(ref hash, Analysis2);
            Entity.Hash(ref hash, Analysis3);
            Entity.Hash(ref hash, Analysis4);
            Entity.Hash(ref hash, Analysis5);
            Entity.Hash(ref hash, ForecastByCV);
            Entity.Hash(ref hash, ECON);
            Entity.Hash(ref hash, CustomAbsence1);
            Entity.Hash(ref hash, CustomAbsence2);
            Entity.Hash(ref hash, CustomAbsence3);
            Entity.Hash(ref hash, CustomAbsence4);
            Entity.Hash(ref hash, CustomAbsence5);
            Entity.Hash(ref hash, CustomAbsence6);
            Entity.Hash(ref hash, CustomAbsence7);
            Entity.Hash(ref hash, CustomAbsence8);
            Entity.Hash(ref hash, CustomAbsence9);
            Entity.Hash(ref hash, NationalHolidays);
            Entity.Hash(ref hash, AutoUpdateDiaryFlag);
            Entity.Hash(ref hash, NLinkEnabled);
            Entity.Hash(ref hash, NLinkDestination);
            Entity.Hash(ref hash, NLinkPath);
            Entity.Hash(ref hash, NLinkCCOverride);
            Entity.Hash(ref hash, NLinkEEDataPNL);
            Entity.Hash(ref hash, NLinkEEDataBS);
            Entity.Hash(ref hash, CustomReportSettings);
            Entity.Hash(ref hash, NLinkBlankOverride);
            Entity.Hash(ref hash, AutoAdvanceNetToGross);
            Entity.Hash(ref hash, StoreHistData);
            Entity.Hash(ref hash, NLinkEEDataPNLCC);
            Entity.Hash(ref hash, NLinkEEDataBSCC);
            Entity.Hash(ref hash, VarianceBasedAvePay);
            Entity.Hash(ref hash, VarianceBasedLastUpdate);
            Entity.Hash(ref hash, AdviseVariances);
            Entity.Hash(ref hash, VarianceBasis);
            Entity.Hash(ref hash, MultipleYTDsExist);
            Entity.Hash(ref hash, CessationDate);
            Entity.Hash(ref hash, NLinkUseFunds);
            Entity.Hash(ref hash, NLinkDataPath);
            Entity.Hash(ref hash, OnlineUpdateCheck);
            Entity.Hash(ref hash, OnlineUpdatePrompt);
            Entity.Hash(ref hash, MinimumWageOptOut);
            Entity.Hash(ref hash, DefaultStatement);
            Entity.Hash(ref hash, ClearEnterPaymentNotes);
            Entity.Hash(ref hash, UseOldSSPEntry);
            Entity.Hash(ref hash, SortCode);
            Entity.Hash(ref hash, BankAcctNumber);
            Entity.Hash(ref hash, BankAcctName);
            Entity.Hash(ref hash, BldSocNumber);
            Entity.Hash(ref hash, BACSReference);
            Entity.Hash(ref hash, BankName);
            Entity.Hash(ref hash, BankAddress1);
            Entity.Hash(ref hash, BankAddress2);
            Entity.Hash(ref hash, BankAddress3);
            Entity.Hash(ref hash, BankAddress4);
            Entity.Hash(ref hash, BankAddress5);
            Entity.Hash(ref hash, BankPostcode);
            Entity.Hash(ref hash, BankTelephone);
            Entity.Hash(ref hash, BankFax);
            Entity.Hash(ref hash, AccountType);
            Entity.Hash(ref hash, BankEMail);
            Entity.Hash(ref hash, EBankComponent);
            Entity.Hash(ref hash, IBAN);
            Entity.Hash(ref hash, BIC);
            // Booleans are hashed like any other field, so toggling a single flag such as this one
            // changes the result.
            Entity.Hash(ref hash, UseBankAcctForEPS);
            Entity.Hash(ref hash, IRAddr1);
            Entity.Hash(ref hash, IRAddr2);
            Entity.Hash(ref hash, IRAddr3);
            Entity.Hash(ref hash, IRAddr4);
            Entity.Hash(ref hash, IRAddr5);
            Entity.Hash(ref hash, IRPostcode);
            Entity.Hash(ref hash, IRContact);
            Entity.Hash(ref hash, IRTel);
            Entity.Hash(ref hash, DSSAddr1);
            Entity.Hash(ref hash, DSSAddr2);
            Entity.Hash(ref hash, DSSAddr3);
            Entity.Hash(ref hash, DSSAddr4);
            Entity.Hash(ref hash, DSSAddr5);
            Entity.Hash(ref hash, DSSPostcode);
            Entity.Hash(ref hash, DSSContact);
            Entity.Hash(ref hash, DSSTel);
            Entity.Hash(ref hash, SageAddr1);
            Entity.Hash(ref hash, SageAddr2);
            Entity.Hash(ref hash, SageAddr3);
            Entity.Hash(ref hash, SageAddr4);
            Entity.Hash(ref hash, SageAddr5);
            Entity.Hash(ref hash, SageTel);
            Entity.Hash(ref hash, SagePostCode);
            Entity.Hash(ref hash, SageFax);
            Entity.Hash(ref hash, SageEMail);
            Entity.Hash(ref hash, IRFax);
            Entity.Hash(ref hash, IREMail);
            Entity.Hash(ref hash, DSSFax);
            Entity.Hash(ref hash, DSSEMail);
            Entity.Hash(ref hash, DSSRef);
            Entity.Hash(ref hash, CsaReference);
            Entity.Hash(ref hash, SAUTRef);
            Entity.Hash(ref hash, CorporationTaxRef);
            Entity.Hash(ref hash, GARRADEXPensionsEnabled);
            Entity.Hash(ref hash, GARRADEXTieredPensionProvider);
            Entity.Hash(ref hash, GARRADEXTiersStartDate);
            Entity.Hash(ref hash, NetOfForeignTax);
            Entity.Hash(ref hash, PensionPAYEScheme);
            // UUID is an ordinary string column and is hashed as data; it is separate from the UID
            // identity, which is not hashed.
            Entity.Hash(ref hash, UUID);
            Entity.Hash(ref hash, ApprenticeshipLevyCoSplit);
            Entity.Hash(ref hash, ApprenticeshipLevyCoAllowance);
            Entity.Hash(ref hash, ApprenticeshipLevyCoThreshold);
            Entity.Hash(ref hash, GARRADEXEmployerType);

            // The result depends only on the column values at the time of the call, so changing a
            // property after the entity has been placed in a hash-based collection will make it
            // unreachable there.
            return hash;
        }
   }
}
