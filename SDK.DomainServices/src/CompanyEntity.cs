using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqSpecs;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Collections;

namespace SDK.DomainServices
{
    /// <summary>
    /// Company entity.
    /// </summary>
    [AccessTableSource("sgtbl_CompanyAddress sgtbl_CompanyDetails")]
    [MetadataType(typeof(CompanyEntityMetadata))]
    public class CompanyEntity : IDomainEntity
    {
        /// <summary>
        /// Backing field for the UID.
        /// </summary>
        private CompanyIdentifier uid = new CompanyIdentifier();

        /// <summary>
        /// Overridden implementation of UID.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The setter casts, so assigning any IIdentifier that is not a CompanyIdentifier
            // throws InvalidCastException; assigning null is allowed and is caught by Validate.
            set { this.uid = (CompanyIdentifier)value; }
        }

        /// <summary>
        /// Gets or sets the parent identifier.
        /// </summary>
        public virtual IParentIdentifier Parent { get; set; }

        /// <summary>
        /// Gets a value indicating whether this entity has a parent.
        /// </summary>
        public virtual bool HasParent
        {
            // Reports a parent even though ParentIdentityType is null and Parent has no backing
            // field of its own here.
            get { return true; }
        }

        /// <summary>
        /// Gets the type of the identifier.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Gets the type of the parent identifier.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            // No parent identifier type is declared, so callers that build a parent from this type
            // get nothing to instantiate.
            get { return null; }
        }

        /// <summary>
        /// Created a new instance of the Company class.
        /// </summary>
        public CompanyEntity()
        {
            // Nested parts are created up front so Clone can pass a non-null target to
            // Entity.NestedClone and property code can dereference them without null checks.
            this.Address = new AddressEntity();
            this.ContactDetails = new ContactDetailsEntity();
            this.HMRCBankAccount = new BankAccountEntity();
            this.HMRCAddress = new AddressEntity();

            this.MergedData = false;
            // CashRound starts at 0, inside the -10 to 10 range that Validate enforces.
            this.CashRound = 0;
            // Both retirement ages default to 65; they are Int16, so values above 32767 cannot be
            // stored.
            this.RetirementAgeMale = 65;
            this.RetirementAgeFemale = 65;
            this.FirstChequeNumberRecorded = 0;
            this.LastChequeNumberRecorded = 0;

            this.IncludeCurrentWeekInSxpCalculation = false;

            // Tax week and month start at 0 rather than null, so a new company reads as not yet in
            // any period.
            this.CurrentTaxWeek = 0;
            this.CurrentTaxMonth = 0;
            this.ShowCommentWhenAbsenceEntered = true;
            this.DiaryHeadings = DiaryStyle.Abbreviated;
            // Analysis labels default to their own property names so the five headings are never
            // blank on a new record.
            this.Analysis1 = "Analysis1";
            this.Analysis2 = "Analysis2";
            this.Analysis3 = "Analysis3";
            this.Analysis4 = "Analysis4";
            this.Analysis5 = "Analysis5";
            this.ForecastUsingCurrentValues = true;
            
            // The nine custom absence names default to "Custom 1" to "Custom 9" for the same
            // reason.
            this.CustomAbsence1 = "Custom 1";
            this.CustomAbsence2 = "Custom 2";
            this.CustomAbsence3 = "Custom 3";
            this.CustomAbsence4 = "Custom 4";
            this.CustomAbsence5 = "Custom 5";
            this.CustomAbsence6 = "Custom 6";
            this.CustomAbsence7 = "Custom 7";
            this.CustomAbsence8 = "Custom 8";
            this.CustomAbsence9 = "Custom 9";
            this.NationalHolidays = NationalHolidaySelections.NoSelection;
            this.MinimumWageOptOut = false;
            
            this.PensionPayeScheme = false;
            this.OnlinePayslipsSetup = false;
            this.CompletedOnlinePayslipsSetup = false;
            this.OnlineTimesheetsSetup = false;
            this.OnlineDocumentsSetup = false;
            this.NetOfForeignTax = false;
            this.ApprenticeshipLevyCoSplit = false;
            this.ApprenticeshipLevyCoAllowance = 0;
            this.ApprenticeshipLevyCoThreshold = 0;
            this.CakeSetupStatus = 0;
            this.OnlineStartersSetup = false;
            this.WageVerificationStatus = 0;
        }

        /// <summary>
        /// Implementation of the postal address of the company.
        /// </summary>
        public virtual AddressEntity Address { get; set; }

        /// <summary>
        /// The Company's contact details.
        /// </summary>
        public virtual ContactDetailsEntity ContactDetails { get; set; }

        /// <summary>
        /// The HMRC BankAccount details.
        /// </summary>
        public virtual BankAccountEntity HMRCBankAccount { get; set; }

        /// <summary>
        /// The Company HMRC's address.
        /// </summary>
        public virtual AddressEntity HMRCAddress { get; set; }

        /// <summary>
        /// Last date that TPR.
        /// </summary>
        public virtual DateTime? TPRStagingDate { get; set; }

        /// <summary>
        /// Default pension scheme in AccPac for new employees being added.
        /// </summary>
        public virtual int? DefaultPensionScheme { get; set; }

        /// <summary>
        /// The company name.
        /// </summary>
        [AccessColumnSource("Name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// The Tax Office Name.
        /// </summary>
        [AccessColumnSource("TaxOfficeName")]
        public virtual string TaxOfficeName { get; set; }

        /// <summary>
        /// The tax district, eg, 120, 051, etc...
        /// </summary>
        [StringLength(3, MinimumLength = 3, ErrorMessage = "")]
        [AccessColumnSource("TaxDistrict")]
        public virtual string TaxDistrict { get; set; }

        /// <summary>
        /// Reference and Check Letter.
        /// </summary>
        [AccessColumnSource("TaxRef")]
        public virtual string TaxReference { get; set; }

        /// <summary>
        /// Account Office Reference Part 2.
        /// </summary>
        [AccessColumnSource("IRReference_2")]
        public virtual string AccountsOfficeReferencePart2 { get; set; }

        /// <summary>
        /// Account Office Reference Part 3.
        /// </summary>
        [AccessColumnSource("IRReference_3")]
        public virtual string AccountsOfficeReferencePart3 { get; set; }

        /// <summary>
        /// The name, if any, of the HMRC payment office.
        /// </summary>
        [AccessColumnSource("IRBankAccOfficeName")]
        public virtual string HMRCPaymentOffice { get; set; }

        /// <summary>
        /// The NatWest Bankline Payroll Identifier, if any.
        /// </summary>
        [AccessColumnSource("PayrollId")]
        public virtual string PayrollId { get; set; }

        /// <summary>
        /// Provides scope for recording a user-defined reference/note, for example,
        /// specifying the NatWest Bankline Ref.
        /// </summary>
        [AccessColumnSource("NatWestBanklineRef")]
        public virtual string NatWestBanklineRef { get; set; }

        /// <summary>
        /// Merged data flag.
        /// </summary>
        [AccessColumnSource("MergedData")]
        public virtual bool MergedData { get; set; }

        /// <summary>
        /// Date for enrolment staging.
        /// </summary>
        [AccessColumnSource("EnrolmentReviewDate")]
        public virtual DateTime? EnrolmentReviewDate { get; set; }

        /// <summary>
        /// HMRC Country Selection.
        /// </summary>
        [AccessColumnSource("HMRCCountry")]
        public virtual string HMRCCountry { get; set; }

        /// <summary>
        /// Sage Payments Payee ID, ie the Payees Bankline Salary Ref if the Pay type is BACS, or the Payees Chaps Reference if the Pay type is CHAPS.
        /// </summary>
        [AccessColumnSource("SagePaymentsPayeeID")]
        public virtual string SagePaymentsPayeeID { get; set; }

        /// <summary>
        /// The Cash Round amount, ie, -10 through to 10.
        /// </summary>
        [Range(typeof(double), "-10", "10", ErrorMessage = "")]
        [AccessColumnSource("CashRound")]
        public virtual double? CashRound { get; set; }

        /// <summary>
        /// Retirement age for males.
        /// </summary>
        [AccessColumnSource("RetireMale")]
        public virtual Int16 RetirementAgeMale { get; set; }

        /// <summary>
        /// Retirement age for females.
        /// </summary>
        [AccessColumnSource("RetireFemale")]
        public virtual Int16 RetirementAgeFemale { get; set; }

        /// <summary>
        /// First cheque number recorded for company.
        /// </summary>
        [AccessColumnSource("FirstCheque")]
        public virtual int? FirstChequeNumberRecorded { get; set; }

        /// <summary>
        /// Last cheque number recorded for company.
        /// </summary>
        [AccessColumnSource("NextCheque")]
        public virtual int? LastChequeNumberRecorded { get; set; }

        /// <summary>
        /// Start of holiday year for Company.
        /// </summary>
        [AccessColumnSource("HolYearStartDate")]
        public virtual DateTime? HolidayYearStartDate { get; set; }

        /// <summary>
        /// Start date of absence year for Company/
        /// </summary>
        [AccessColumnSource("AbsYearStartDate")]
        public virtual DateTime? AbsenceYearStartDate { get; set; }

        /// <summary>
        /// If true, SMP/SAP/SPP/SSP calculation will include the current week.
        /// </summary>
        [AccessColumnSource("IncStatWkFlag")]
        public virtual bool IncludeCurrentWeekInSxpCalculation { get; set; }

        /// <summary>
        /// Current processing date, ie, the current tax week/month date.
        /// </summary>
        [AccessColumnSource("ProcessDate")]
        public virtual DateTime? CurrentProcessDate { get; set; }

        /// <summary>
        /// Start of Tax Year.
        /// </summary>
        [AccessColumnSource("StartTaxYear")]
        public virtual DateTime? StartOfTaxYear { get; set; }

        /// <summary>
        /// End of Tax Year.
        /// </summary>
        [AccessColumnSource("EndTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }

        /// <summary>
        /// Current Tax Week.
        /// </summary>
        [AccessColumnSource("CurrTaxWeek")]
        public virtual Int16? CurrentTaxWeek { get; set; }

        /// <summary>
        /// Current Tax Month.
        /// </summary>
        [AccessColumnSource("CurrTaxMonth")]
        public virtual Int16? CurrentTaxMonth { get; set; }

        /// <summary>
        /// Instructs whether the user should be prompted to specify a comment when an
        /// absence is entered.
        /// </summary>
        [AccessColumnSource("AddAbsCommentFlag")]
        public virtual bool ShowCommentWhenAbsenceEntered { get; set; }

        /// <summary>
        /// Style of the diary headings.
        /// </summary>
        [AccessColumnSource("V52DiaryStyleFlag")]
        public virtual DiaryStyle DiaryHeadings { get; set; }

        /// <summary>
        /// Indicates if horus apps should show zero values on payslips.
        /// </summary>
        [AccessColumnSource("ShowZeroVal")]
        public virtual bool ShowZeroValuesOnPayslip { get; set; }

        /// <summary>
        /// First Analysis.
        /// </summary>
        [AccessColumnSource("Analysis1")]
        public virtual string Analysis1 { get; set; }

        /// <summary>
        /// Second Analysis.
        /// </summary>
        [AccessColumnSource("Analysis2")]
        public virtual string Analysis2 { get; set; }

        /// <summary>
        /// Third Analysis.
        /// </summary>
        [AccessColumnSource("Analysis3")]
        public virtual string Analysis3 { get; set; }

        /// <summary>
        /// Fourth Analysis.
        /// </summary>
        [AccessColumnSource("Analysis4")]
        public virtual string Analysis4 { get; set; }

        /// <summary>
        /// Fifth Analysis.
        /// </summary>
        [AccessColumnSource("Analysis5")]
        public virtual string Analysis5 { get; set; }

        /// <summary>
        /// Instructs whether forecasts should use "Current Values".
        /// </summary>
        [AccessColumnSource("ForecastByCV")]
        public virtual bool ForecastUsingCurrentValues { get; set; }

        /// <summary>
        /// Employment Category P60 section code, ie - "C"
        /// </summary>
        [AccessColumnSource("ECON")]
        public virtual string ECON { get; set; }

        /// <summary>
        /// Custom Absence 1 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence1")]
        public virtual string CustomAbsence1 { get; set; }

        /// <summary>
        /// Custom Absence 2 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence2")]
        public virtual string CustomAbsence2 { get; set; }

        /// <summary>
        /// Custom Absence 3 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence3")]
        public virtual string CustomAbsence3 { get; set; }

        /// <summary>
        /// Custom Absence 4 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence4")]
        public virtual string CustomAbsence4 { get; set; }

        /// <summary>
        /// Custom Absence 5 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence5")]
        public virtual string CustomAbsence5 { get; set; }

        /// <summary>
        /// Custom Absence 6 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence6")]
        public virtual string CustomAbsence6 { get; set; }

        /// <summary>
        /// Custom Absence 7 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence7")]
        public virtual string CustomAbsence7 { get; set; }

        /// <summary>
        /// Custom Absence 8 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence8")]
        public virtual string CustomAbsence8 { get; set; }

        /// <summary>
        /// Custom Absence 9 name.
        /// </summary>
        [AccessColumnSource("CustomAbsence9")]
        public virtual string CustomAbsence9 { get; set; }

        /// <summary>
        /// National Holidays.
        /// </summary>
        [AccessColumnSource("NationalHolidays")]
        public virtual NationalHolidaySelections NationalHolidays { get; set; }

        /// <summary>
        /// Minimum Wage opt-out flag.
        /// </summary>
        [AccessColumnSource("MinimumWageOptOut")]
        public virtual bool MinimumWageOptOut { get; set; }

        /// <summary>
        /// Default statement for the company.
        /// </summary>
        [AccessColumnSource("DefaultStatement")]
        public virtual string DefaultStatement { get; set; }

        /// <summary>
        /// Holds the reference used with the HMRC Child Support Agency for the Employer Expenses Recovery (EER) Direct Debit facility.
        /// This will be a 12 character string.
        /// </summary>
        [StringLength(12, MinimumLength = 12, ErrorMessage = "")]
        [AccessColumnSource("CsaRef")]
        public virtual string CsaRef { get; set; }

        /// <summary>
        /// Last time an expense payment (Direct Debit) to HMRC was successfully refunded from the CSA.
        /// </summary>
        [AccessColumnSource("LastPensionPaymentMade")]
        public virtual DateTime? LastPensionPaymentMade { get; set; }

        /// <summary>
        /// Indicates if PAYE scheme is of type P special.
        /// </summary>
        [AccessColumnSource("PensionPayeScheme")]
        public virtual bool PensionPayeScheme { get; set; }

        /// <summary>
        /// Company Unique ID.
        /// </summary>
        [AccessColumnSource("UUID")]
        public virtual string CompanyUUID { get; set; }

        /// <summary>
        /// Indicates if the company has online payslips set up.
        /// </summary>
        [AccessColumnSource("RegisteredForOnlinePayslips")]
        public virtual bool OnlinePayslipsSetup { get; set; }

        /// <summary>
        /// Indicates that the system has been registered for online payslips.
        /// </summary>
        [AccessColumnSource("CompletedOnlinePayslipsSetup")]
        public virtual bool CompletedOnlinePayslipsSetup { get; set; }

        /// <summary>
        /// Indicates if the company has online timesheets set up.
        /// </summary>
        [AccessColumnSource("RegisteredForOnlineTimesheets")]
        public virtual bool OnlineTimesheetsSetup { get; set; }

        /// <summary>
        /// Indicates if the company has online documents set up.
        /// </summary>
        [AccessColumnSource("RegisteredForOnlineDocuments")]
        public virtual bool OnlineDocumentsSetup { get; set; }

        /// <summary>
        /// Indicates if the net of foreign tax is enabled.
        /// </summary>
        [AccessColumnSource("NetOfForeignTax")]
        public virtual bool NetOfForeignTax { get; set; }

        /// <summary>
        /// Indicates if Apprenticeship Levy Co Split is enabled.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoSplit")]
        public virtual bool ApprenticeshipLevyCoSplit { get; set; }

        /// <summary>
        /// Apprenticeship Levy Co Allowance.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoAllowance")]
        public virtual double? ApprenticeshipLevyCoAllowance { get; set; }

        /// <summary>
        /// Apprenticeship Levy Co Threshold.
        /// </summary>
        [AccessColumnSource("ApprenticeshipLevyCoThreshold")]
        public virtual double? ApprenticeshipLevyCoThreshold { get; set; }

        /// <summary>
        /// Cake Setup Status.
        /// </summary>
        [AccessColumnSource("CakeSetupStatus")]
        public virtual int? CakeSetupStatus { get; set; }

        /// <summary>
        /// Indicates if the company is registered for Online Starters.
        /// </summary>
        [AccessColumnSource("RegisteredForOnlineStarters")]
        public virtual bool OnlineStartersSetup { get; set; }

        /// <summary>
        /// Indicates the status of employee wage verification.
        /// </summary>
        [AccessColumnSource("WageVerificationStatus")]
        public virtual int? WageVerificationStatus { get; set; }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>The clone.</returns>
        public virtual object Clone()
        {
            // Every scalar property is copied here; a property added to the class but not listed
            // is silently reset to its constructor default in the clone.
            var instance = new CompanyEntity
            {
                Name = this.Name,
                TaxOfficeName = this.TaxOfficeName,
                TaxDistrict = this.TaxDistrict,
                TaxReference = this.TaxReference,
                AccountsOfficeReferencePart2 = this.AccountsOfficeReferencePart2,
                AccountsOfficeReferencePart3 = this.AccountsOfficeReferencePart3,
                HMRCPaymentOffice = this.HMRCPaymentOffice,
                PayrollId = this.PayrollId,
                NatWestBanklineRef = this.NatWestBanklineRef,
                MergedData = this.MergedData,
                EnrolmentReviewDate = this.EnrolmentReviewDate,
                HMRCCountry = this.HMRCCountry,
                SagePaymentsPayeeID = this.SagePaymentsPayeeID,
                CashRound = this.CashRound,
                RetirementAgeMale = this.RetirementAgeMale,
                RetirementAgeFemale = this.RetirementAgeFemale,
                FirstChequeNumberRecorded = this.FirstChequeNumberRecorded,
                LastChequeNumberRecorded = this.LastChequeNumberRecorded,
                HolidayYearStartDate = this.HolidayYearStartDate,
                AbsenceYearStartDate = this.AbsenceYearStartDate,
                IncludeCurrentWeekInSxpCalculation = this.IncludeCurrentWeekInSxpCalculation,
                CurrentProcessDate = this.CurrentProcessDate,
                StartOfTaxYear = this.StartOfTaxYear,
                EndOfTaxYear = this.EndOfTaxYear,
                CurrentTaxWeek = this.CurrentTaxWeek,
                CurrentTaxMonth = this.CurrentTaxMonth,
                ShowCommentWhenAbsenceEntered = this.ShowCommentWhenAbsenceEntered,
                DiaryHeadings = this.DiaryHeadings,
                ShowZeroValuesOnPayslip = this.ShowZeroValuesOnPayslip,
                Analysis1 = this.Analysis1,
                Analysis2 = this.Analysis2,
                Analysis3 = this.Analysis3,
                Analysis4 = this.Analysis4,
                Analysis5 = this.Analysis5,
                ForecastUsingCurrentValues = this.ForecastUsingCurrentValues,
                ECON = this.ECON,
                CustomAbsence1 = this.CustomAbsence1,
                CustomAbsence2 = this.CustomAbsence2,
                CustomAbsence3 = this.CustomAbsence3,
                CustomAbsence4 = this.CustomAbsence4,
                CustomAbsence5 = this.CustomAbsence5,
                CustomAbsence6 = this.CustomAbsence6,
                CustomAbsence7 = this.CustomAbsence7,
                CustomAbsence8 = this.CustomAbsence8,
                CustomAbsence9 = this.CustomAbsence9,
                NationalHolidays = this.NationalHolidays,
                MinimumWageOptOut = this.MinimumWageOptOut,
                DefaultStatement = this.DefaultStatement,
                CsaRef = this.CsaRef,
                LastPensionPaymentMade = this.LastPensionPaymentMade,
                PensionPayeScheme = this.PensionPayeScheme,
                CompanyUUID = this.CompanyUUID,
                OnlinePayslipsSetup = this.OnlinePayslipsSetup,
                CompletedOnlinePayslipsSetup = this.CompletedOnlinePayslipsSetup,
                OnlineTimesheetsSetup = this.OnlineTimesheetsSetup,
                OnlineDocumentsSetup = this.OnlineDocumentsSetup,
                NetOfForeignTax = this.NetOfForeignTax,
                ApprenticeshipLevyCoSplit = this.ApprenticeshipLevyCoSplit,
                ApprenticeshipLevyCoAllowance = this.ApprenticeshipLevyCoAllowance,
                ApprenticeshipLevyCoThreshold = this.ApprenticeshipLevyCoThreshold,
                CakeSetupStatus = this.CakeSetupStatus,
                OnlineStartersSetup = this.OnlineStartersSetup,
                WageVerificationStatus = this.WageVerificationStatus,
                TPRStagingDate = this.TPRStagingDate,
                DefaultPensionScheme = this.DefaultPensionScheme
            };

            // Nested entities are cloned into the fresh instances the constructor created rather
            // than shared, so editing the clone's address never changes this instance's address.
            instance.Address = Entity.NestedClone<AddressEntity>(instance.Address, this.Address, true);
            instance.ContactDetails = Entity.NestedClone<ContactDetailsEntity>(instance.ContactDetails, this.ContactDetails, true);
            instance.HMRCBankAccount = Entity.NestedClone<BankAccountEntity>(instance.HMRCBankAccount, this.HMRCBankAccount, true);
            instance.HMRCAddress = Entity.NestedClone<AddressEntity>(instance.HMRCAddress, this.HMRCAddress, true);

            return instance;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash covers only scalar fields, not UID, Parent or the nested entities; two
            // companies differing only in address hash alike. Keep this list in step with Clone
            // when adding properties.
            int hash = 37;
            Entity.Hash(ref hash, this.Name);
            Entity.Hash(ref hash, this.TaxOfficeName);
            Entity.Hash(ref hash, this.TaxDistrict);
            Entity.Hash(ref hash, this.TaxReference);
            Entity.Hash(ref hash, this.AccountsOfficeReferencePart2);
            Entity.Hash(ref hash, this.AccountsOfficeReferencePart3);
            Entity.Hash(ref hash, this.HMRCPaymentOffice);
            Entity.Hash(ref hash, this.PayrollId);
            Entity.Hash(ref hash, this.NatWestBanklineRef);
            Entity.Hash(ref hash, this.MergedData);
            Entity.Hash(ref hash, this.EnrolmentReviewDate);
            Entity.Hash(ref hash, this.HMRCCountry);
            Entity.Hash(ref hash, this.SagePaymentsPayeeID);
            Entity.Hash(ref hash, this.CashRound);
            Entity.Hash(ref hash, this.RetirementAgeMale);
            Entity.Hash(ref hash, this.RetirementAgeFemale);
            Entity.Hash(ref hash, this.FirstChequeNumberRecorded);
            Entity.Hash(ref hash, this.LastChequeNumberRecorded);
            Entity.Hash(ref hash, this.HolidayYearStartDate);
            Entity.Hash(ref hash, this.AbsenceYearStartDate);
            Entity.Hash(ref hash, this.IncludeCurrentWeekInSxpCalculation);
            Entity.Hash(ref hash, this.CurrentProcessDate);
            Entity.Hash(ref hash, this.StartOfTaxYear);
            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.CurrentTaxWeek);
            Entity.Hash(ref hash, this.CurrentTaxMonth);
            Entity.Hash(ref hash, this.ShowCommentWhenAbsenceEntered);
            Entity.Hash(ref hash, this.DiaryHeadings);
            Entity.Hash(ref hash, this.ShowZeroValuesOnPayslip);
            Entity.Hash(ref hash, this.Analysis1);
            Entity.Hash(ref hash, this.Analysis2);
            Entity.Hash(ref hash, this.Analysis3);
            Entity.Hash(ref hash, this.Analysis4);
            Entity.Hash(ref hash, this.Analysis5);
            Entity.Hash(ref hash, this.ForecastUsingCurrentValues);
            Entity.Hash(ref hash, this.ECON);
            Entity.Hash(ref hash, this.CustomAbsence1);
            Entity.Hash(ref hash, this.CustomAbsence2);
            Entity.Hash(ref hash, this.CustomAbsence3);
            Entity.Hash(ref hash, this.CustomAbsence4);
            Entity.Hash(ref hash, this.CustomAbsence5);
            Entity.Hash(ref hash, this.CustomAbsence6);
            Entity.Hash(ref hash, this.CustomAbsence7);
            Entity.Hash(ref hash, this.CustomAbsence8);
            Entity.Hash(ref hash, this.CustomAbsence9);
            Entity.Hash(ref hash, this.NationalHolidays);
            Entity.Hash(ref hash, this.MinimumWageOptOut);
            Entity.Hash(ref hash, this.DefaultStatement);
            Entity.Hash(ref hash, this.CsaRef);
            Entity.Hash(ref hash, this.LastPensionPaymentMade);
            Entity.Hash(ref hash, this.PensionPayeScheme);
            Entity.Hash(ref hash, this.CompanyUUID);
            Entity.Hash(ref hash, this.OnlinePayslipsSetup);
            Entity.Hash(ref hash, this.CompletedOnlinePayslipsSetup);
            Entity.Hash(ref hash, this.OnlineTimesheetsSetup);
            Entity.Hash(ref hash, this.OnlineDocumentsSetup);
            Entity.Hash(ref hash, this.NetOfForeignTax);
            Entity.Hash(ref hash, this.ApprenticeshipLevyCoSplit);
            Entity.Hash(ref hash, this.ApprenticeshipLevyCoAllowance);
            Entity.Hash(ref hash, this.ApprenticeshipLevyCoThreshold);
            Entity.Hash(ref hash, this.CakeSetupStatus);
            Entity.Hash(ref hash, this.OnlineStartersSetup);
            Entity.Hash(ref hash, this.WageVerificationStatus);

            return hash;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>The collection of validation results.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // The UID setter accepts null, so a missing identifier is reported here rather than
            // failing earlier.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            //
            // We need to validate the Minimum Length of the TaxDistrict (3).
            //
            if (validationContext.ShouldValidate("TaxDistrict"))
            {
                // Null and empty count as too short, so TaxDistrict is effectively required
                // whenever it is validated; for example "12" fails, "120" passes.
                if (String.IsNullOrEmpty(this.TaxDistrict) || this.TaxDistrict.Length < 3)
                {
                    yield return new ValidationResult($"This field has a minimum length of {3}.", "TaxDistrict", this.UID, this.Parent);
                }
            }

            //
            // We need to validate the Maximum Length of the TaxDistrict (3).
            //
            if (validationContext.ShouldValidate("TaxDistrict") && !String.IsNullOrEmpty(this.TaxDistrict) && this.TaxDistrict.Length > 3)
            {
                yield return new ValidationResult($"This field has a maximum length of {3}.", "TaxDistrict", this.UID, this.Parent);
            }

            //
            // We need to validate the Minimum Value of the CashRound (-10).
            //
            if (validationContext.ShouldValidate("CashRound"))
            {
                // A null CashRound is allowed and produces no range error; only a present value
                // outside -10 to 10 is rejected, for example -10.5 or 11.
                if (this.CashRound.HasValue)
                {
                    if (this.CashRound < -10 && this.CashRound.HasValue)
                    {
                        yield return new ValidationResult($"This field has a minimum value of {-10}.", "CashRound", this.UID, this.Parent);
                    }
                }
            }

            //
            // We need to validate the Maximum Value of the CashRound (10).
            //
            if (validationContext.ShouldValidate("CashRound"))
            {
                if (this.CashRound.HasValue)
                {
                    if (this.CashRound > 10 && this.CashRound.HasValue)
                    {
                        yield return new ValidationResult($"This field has a maximum value of {10}.", "CashRound", this.UID, this.Parent);
                    }
                }
            }

            //
            // We need to validate the Minimum Length of the CsaRef (12).
            //
            if (validationContext.ShouldValidate("CsaRef"))
            {
                // As with TaxDistrict, null or empty fails the minimum, so when CsaRef is
                // validated it must be exactly 12 characters.
                if (String.IsNullOrEmpty(this.CsaRef) || this.CsaRef.Length < 12)
                {
                    yield return new ValidationResult($"This field has a minimum length of {12}.", "CsaRef", this.UID, this.Parent);
                }
            }

            //
            // We need to validate the Maximum Length of the CsaRef (12).
            //
            if (validationContext.ShouldValidate("CsaRef") && !String.IsNullOrEmpty(this.CsaRef) && this.CsaRef.Length > 12)
            {
                yield return new ValidationResult($"This field has a maximum length of {12}.", "CsaRef", this.UID, this.Parent);
            }

            // Attribute-based checks from EntityValidator run after the hand-written ones, so a
            // StringLength or Range breach may be reported twice.
            foreach (ValidationResult error in EntityValidator.Validate(this, validationContext))
            {
                yield return error;
            }
        }

        /// <summary>
        /// The names of properties that validation results and contexts refer to.
        /// </summary>
        public static class PropertyNames
        {
            public const string Address = "Address";
            public const string CsaRef = "CsaRef";
            public const string ECON = "ECON";
            public const string HMRCBankAccount = "HMRCBankAccount";
            public const string TaxDistrict = "TaxDistrict";
            public const string TaxReference = "TaxReference";
        }
    }
}
