/*
 * Holds one row of the view_employeecars source as a flat, mutable record: pay parameters,
 * personal and contact details, year-to-date results and company car details. Each property maps
 * to a column of the same name through AccessColumnSource. The constructor seeds amounts, counters
 * and a few text fields with zero, false or "Month". Dates, most text and the int? flag columns
 * stay null until the entity is filled. Identity is kept apart from the data: UID and Parent start
 * as fresh identifier objects, Validate reports a missing UID and then streams EntityValidator's
 * member results, and neither Clone nor GetHashCode reads the identifiers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// AccessTableSource names the view whose rows fill this type. MetadataType points
    /// annotation-aware code at ViewEmployeeCarsEntityMetadata for further attributes on these
    /// properties. The column strings on the properties repeat the property names exactly, so
    /// renaming a property leaves its column string as written.
    /// </summary>
    [AccessTableSource("view_employeecars")]
    [MetadataType(typeof(ViewEmployeeCarsEntityMetadata))]
    public class ViewEmployeeCarsEntity : IDomainEntity, ICloneable
    {
        #region Identity components	-	identity components (uid and parent)

        /// <summary>
        /// Starts as a new ViewEmployeeCarsIdentifier, so UID is non-null on every constructed
        /// entity until null is assigned. Clone does not copy UID, so a clone also gets its own
        /// fresh instance from this initializer.
        /// </summary>
        private IIdentifier uid = new ViewEmployeeCarsIdentifier();
        /// <summary>
        /// Virtual like every member here, so a derived type can replace the accessors. The value
        /// read through this getter is the one Validate checks.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The interface type allows any IIdentifier, but the cast accepts only a
            // ViewEmployeeCarsIdentifier. Any other implementation throws InvalidCastException.
            // Null passes the cast and leaves the entity without a UID, which Validate then
            // reports.
            set => this.uid = (ViewEmployeeCarsIdentifier)value;
        }

        /// <summary>
        /// Starts as a fresh CompanyIdentifier, the same type that ParentIdentityType reports.
        /// Validate passes this value into the result it yields for a missing UID.
        /// </summary>
        private IParentIdentifier parent = new CompanyIdentifier();
        /// <summary>
        /// Returns the parent identifier field directly; a clone gets its own fresh
        /// CompanyIdentifier from the field initializer rather than this instance.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            set
            {
                if (this.uid == null) { this.uid = new ViewEmployeeCarsIdentifier(); }
            }
        }

        /// <summary>
        /// Fixed at true for every instance, which matches the parent field being given a
        /// CompanyIdentifier at construction.
        /// </summary>
        public virtual bool HasParent => true;

        /// <summary>
        /// Reports the concrete type the UID setter casts to, so code that builds an identifier
        /// from this type gets one the setter accepts.
        /// </summary>
        public virtual Type IdentityType => typeof(ViewEmployeeCarsIdentifier);

        /// <summary>
        /// Reports CompanyIdentifier, the type the parent field is initialised with.
        /// </summary>
        public virtual Type ParentIdentityType => typeof(CompanyIdentifier);

        #endregion
        #region Validation methods	-	validation methods

        /// <summary>
        /// A lazy iterator: nothing runs until the caller enumerates the result, and each new
        /// enumeration repeats both checks. A null UID yields one result that names the "UID"
        /// member and carries the null value and the current Parent. EntityValidator's member
        /// checks follow regardless, so a missing UID does not stop them. On a constructed entity
        /// UID is non-null, so the first result appears only after null has been assigned. Each
        /// member result is cast to ValidationResult in the foreach before it is yielded.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            //Validate identity
            if (this.UID == null) { yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent); }

            //Validate members
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) { yield return result; }
        }		

        #endregion
        #region Constructors	-	business prototype instantiation

        /// <summary>
        /// Seeds defaults before any column values are applied. Nullable amounts, counters and
        /// priorities get 0 instead of null, so arithmetic on a fresh entity sees zero. The int?
        /// flag columns, dates and most text stay null. The non-nullable DateTime members
        /// EndOfTaxYear and MileageDate keep DateTime.MinValue. Clone also runs this constructor,
        /// and its object initializer then overwrites every value set here.
        /// </summary>
        public ViewEmployeeCarsEntity()
        {
            // WaitDays and SSPBand start at 0 rather than null, so reading .Value on them does not
            // throw InvalidOperationException for a fresh entity.
            this.WaitDays = (short)0;
            this.SSPBand = (short)0;
            this.SLRPriority = (short)0;
            // Each SLR and PGLR pair of priority and protected earnings starts at zero together,
            // so a new entity never has one member of a pair set and the other null.
            this.SLRProtEarnings = 0.0;
            this.PGLRPriority = (short)0;
            this.PGLRProtEarnings = 0.0;
            this.Sensitivity = (short)0;
            this.PensionableSalary = 0.0;
            this.LastNICatForm = (short)0;
            this.LastWeekAveCalc = 0;
            this.BasicSalary = 0.0;
            // SalaryEvery gets the text "Month" rather than null. String comparisons against it
            // see "Month" on a new entity, and ordinal comparisons are case-sensitive.
            this.SalaryEvery = "Month";
            this.SspAverage8WeeksPay = 0.0;
            this.InitialForm = (short)0;
            this.P46Statements = (short)0;
            this.TCIssueNumber = (short)0;
            this.ContractedHours = 0.0;
            // Paired with ContractedHours just above, so a new entity reads as 0 hours with a
            // "Month" frequency.
            this.ContractedHoursFrequency = "Month";
            this.NoOfDaysHolAccrued = 0.0;
            this.DirectorStatus = (short)0;
            this.PayStatus = (short)0;
            // From here to DRNiablePaidTD, each double? in the Results region is set to 0.0, so a
            // new record starts with zero year-to-date totals. EndOfTaxYear, the only non-double
            // member of that region, is not set here.
            this.P45Gross = 0.0;
            this.P45Tax = 0.0;
            this.TotalGrossTD = 0.0;
            this.NICGrossTD = 0.0;
            this.TaxGrossTD = 0.0;
            this.TotalTaxTD = 0.0;
            this.StdEarnsTD = 0.0;
            this.EmployerNICTD = 0.0;
            this.EmployeeNICTD = 0.0;
            this.SSPPaidTD = 0.0;
            this.SSPWks = 0.0;
            this.SSPPaid = 0.0;
            this.SMPPaidTD = 0.0;
            this.SMPRecovdTD = 0.0;
            this.SMPNICCompTD = 0.0;
            this.SMPWks = 0.0;
            this.ShPPPaidTD = 0.0;
            this.ShPPRecovdTD = 0.0;
            this.ShPPNICCompTD = 0.0;
            this.ShPPWks = 0.0;
            this.PensnEmployeeTD = 0.0;
            this.PensnEmployerTD = 0.0;
            this.HolPayTD = 0.0;
            this.NetPayTD = 0.0;
            this.CashRndBF = 0.0;
            // Class1ACars and Class1AFuel are zeroed with the other results; the car-level
            // CarClass1ANI and FuelClass1ANI are set separately further down.
            this.Class1ACars = 0.0;
            this.Class1AFuel = 0.0;
            this.AVCAmountTD = 0.0;
            this.PensionableTD = 0.0;
            this.QualifyingEarningsTD = 0.0;
            this.EmployerRebate = 0.0;
            this.EmployeeRebate = 0.0;
            this.NICEarnsToLEL = 0.0;
            this.NICEarnsToET = 0.0;
            this.NICEarnsToUEL = 0.0;
            this.SLRPaidTD = 0.0;
            this.PGLRPaidTD = 0.0;
            this.TaxRefundsWithheldTD = 0.0;
            this.TaxRefundsWithheldPrev = 0.0;
            this.HolidayFund = 0.0;
            this.TotLoans = 0.0;
            this.SPPPaidTD = 0.0;
            this.SPPRecovdTD = 0.0;
            this.SPPNICCompTD = 0.0;
            this.SPPWks = 0.0;
            this.SPPAWks = 0.0;
            this.SAPPaidTD = 0.0;
            this.SAPRecovdTD = 0.0;
            this.SAPNICCompTD = 0.0;
            this.SAPWks = 0.0;
            this.HolidayFundPaidByEmployer = 0.0;
            this.WidowOrphans = 0.0;
            this.TotalBiKPaymentTD = 0.0;
            this.TotalTaxableBiKPaymentTD = 0.0;
            this.TotalNiableBiKPaymentTD = 0.0;
            this.DRPaidTD = 0.0;
            this.DRNiablePaidTD = 0.0;
            // Numeric car values start at 0. CarRegn, CarModel, the car date columns and int? car
            // flags such as DieselFlag and FuelCompanyProvdFlag are not assigned and stay null.
            this.EngineCC = 0;
            this.ListPrice = 0.0;
            this.Accessory = 0.0;
            this.ClassicPrice = 0.0;
            this.ActualMiles = 0;
            // UnavailableDays is short?, while UnavailableDaysStart and UnavailableDaysEnd below
            // are double?. All three start at zero.
            this.UnavailableDays = (short)0;
            this.Capital = 0.0;
            this.ReimbtCar = 0.0;
            this.ReimbtFuel = 0.0;
            this.ConcurrentNo = (short)0;
            this.OverrideStatus = (short)0;
            this.CarStandardCharge = 0.0;
            this.CarRevisedCharge = 0.0;
            this.FuelStandardCharge = 0.0;
            this.FuelRevisedCharge = 0.0;
            this.CarClass1ANI = 0.0;
            this.FuelClass1ANI = 0.0;
            this.UnavailableDaysStart = 0.0;
            this.UnavailableDaysEnd = 0.0;
            // CO2Emissions starts at 0, but NoAppCO2Emissions is not assigned and stays null, so
            // the two can be told apart on a fresh entity.
            this.CO2Emissions = 0;
            this.UnavailableDaysFuel = (short)0;
            this.NumberOfSubmissions = 0;
            // The replaced car's instance and engine size start at 0, while
            // P46CarReplacedCarMakeModel and P46CarReplacedRegn remain null.
            this.P46CarReplacedCarInstance = 0;
            this.P46CarReplacedCarEngineCC = 0;

            // PrivateUsePayFrequency is an int? given 0, unlike int? car flags such as DieselFlag
            // or ConcurrentFlag, which stay null.
            this.PrivateUsePayFrequency = 0;
            // ChangedFlag is a non-nullable bool. False is its value on any new entity, including
            // the one Clone starts from, and it cannot record a NULL column.
            this.ChangedFlag = false;
            this.CashForegoneCar = 0;
            this.CashForegoneFuel = 0;
            // PayrolledCar is also a non-nullable bool, so false and a missing value look the same
            // here.
            this.PayrolledCar = false;
            // The current-year car and fuel benefits start at 0.0 alongside the zeroed standard
            // and revised charges above.
            this.CurrentYearCarBenefit = 0.0;
            this.CurrentYearFuelBenefit = 0.0;

            // MileageInstance and NoOfMiles are non-nullable, so unlike the car columns above they
            // can never be null. MileageDate beside them is not set here and keeps
            // DateTime.MinValue.
            this.MileageInstance = (short)0;
            this.NoOfMiles = 0;
            this.SalarySacrificeTD = 0.0;
            // UserID is int? yet starts at 0, so a fresh entity reports 0 rather than null for
            // this column.
            this.UserID = 0;

            // The Tax Deck2 bools start false. AccomodationStatus and AnnualPension in the same
            // region are not set and stay null.
            this.EEACitizen = false;
            this.Epm6Scheme = false;
            this.RecentlyBereaved = false;
            // The two foreign-tax amounts start at 0.0. NetOfForeignTax, set just below, is a bool
            // and cannot carry null.
            this.ForeignTaxCreditTD = 0.0;
            this.AdjustedTaxPaidTD = 0.0;
            this.NetOfForeignTax = false;
        }

        #endregion
        #region Members	-	data members

        #region Calculation Parameters

        /// <summary>
        /// The column-mapped properties follow. Each is auto-implemented and virtual with no checks
        /// on assignment, so any value is stored as given, including null for reference and
        /// nullable types.
        /// </summary>
        [AccessColumnSource("PaymentMethod")]
        public virtual string PaymentMethod { get; set; }

        [AccessColumnSource("PaymentPeriod")]
        public virtual string PaymentPeriod { get; set; }

        /// <summary>
        /// The int? flag columns in this region, such as ManualNICFlag and ManualSSPFlag, are not
        /// set by the constructor. Null therefore means no value was loaded, which is distinct from
        /// 0.
        /// </summary>
        [AccessColumnSource("ManualNICFlag")]
        public virtual int? ManualNICFlag { get; set; }

        [AccessColumnSource("ManualSSPFlag")]
        public virtual int? ManualSSPFlag { get; set; }

        /// <summary>
        /// Dates here are DateTime? and left null by the constructor, so a record with no
        /// processing date shows null rather than DateTime.MinValue.
        /// </summary>
        [AccessColumnSource("LastProcessedDate")]
        public virtual DateTime? LastProcessedDate { get; set; }

        [AccessColumnSource("LastPostingNLDate")]
        public virtual DateTime? LastPostingNLDate { get; set; }

        [AccessColumnSource("FinalPayDateFlag")]
        public virtual int? FinalPayDateFlag { get; set; }

        /// <summary>
        /// Defaulted to 0 in the constructor, so HasValue is true on a fresh entity even before any
        /// column is read.
        /// </summary>
        [AccessColumnSource("WaitDays")]
        public virtual short? WaitDays { get; set; }

        [AccessColumnSource("SSPBand")]
        public virtual short? SSPBand { get; set; }

        [AccessColumnSource("SSPTransFlag")]
        public virtual int? SSPTransFlag { get; set; }

        [AccessColumnSource("SSPExclFlag")]
        public virtual int? SSPExclFlag { get; set; }

        [AccessColumnSource("StartPIWDate")]
        public virtual DateTime? StartPIWDate { get; set; }

        [AccessColumnSource("EndPIWDate")]
        public virtual DateTime? EndPIWDate { get; set; }

        /// <summary>
        /// TaxCode is plain text with no length or format attribute, unlike NICat just below, so
        /// any string assigned is kept as is.
        /// </summary>
        [AccessColumnSource("TaxCode")]
        public virtual string TaxCode { get; set; }

        [AccessColumnSource("Wk1BasisFlag")]
        public virtual int? Wk1BasisFlag { get; set; }

        /// <summary>
        /// StringLength here has a maximum of -1 and a MinimumLength of 1. The same pair appears on
        /// TitleAndName, CountryCode, Country and several car text columns, while the cost-centre
        /// columns use MinimumLength 0. The constructor leaves NICat null.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("NICat")]
        public virtual string NICat { get; set; }

        [AccessColumnSource("LastCalculatedDate")]
        public virtual DateTime? LastCalculatedDate { get; set; }

        [AccessColumnSource("SLRFromDate")]
        public virtual DateTime? SLRFromDate { get; set; }

        [AccessColumnSource("SLRToDate")]
        public virtual DateTime? SLRToDate { get; set; }

        [AccessColumnSource("SLRPriority")]
        public virtual short? SLRPriority { get; set; }

        /// <summary>
        /// The protected-earnings amounts are double? and start at 0.0. Double arithmetic carries
        /// binary rounding, so sums built from them may not compare exactly equal to decimal
        /// literals.
        /// </summary>
        [AccessColumnSource("SLRProtEarnings")]
        public virtual double? SLRProtEarnings { get; set; }

        [AccessColumnSource("PGLRFromDate")]
        public virtual DateTime? PGLRFromDate { get; set; }

        [AccessColumnSource("PGLRToDate")]
        public virtual DateTime? PGLRToDate { get; set; }

        [AccessColumnSource("PGLRPriority")]
        public virtual short? PGLRPriority { get; set; }

        [AccessColumnSource("PGLRProtEarnings")]
        public virtual double? PGLRProtEarnings { get; set; }

        [AccessColumnSource("Sensitivity")]
        public virtual short? Sensitivity { get; set; }

        /// <summary>
        /// PayslipComment is free text with no attribute limiting its length, and it starts null.
        /// </summary>
        [AccessColumnSource("PayslipComment")]
        public virtual string PayslipComment { get; set; }

        [AccessColumnSource("PayByNet")]
        public virtual int? PayByNet { get; set; }

        /// <summary>
        /// PensionableSalary starts at 0.0, while PensSalEffectiveDate next to it stays null. A new
        /// entity therefore has a salary value with no effective date.
        /// </summary>
        [AccessColumnSource("PensionableSalary")]
        public virtual double? PensionableSalary { get; set; }

        [AccessColumnSource("PensSalEffectiveDate")]
        public virtual DateTime? PensSalEffectiveDate { get; set; }

        [AccessColumnSource("LastNICatForm")]
        public virtual short? LastNICatForm { get; set; }

        [AccessColumnSource("LastWeekAveCalc")]
        public virtual int? LastWeekAveCalc { get; set; }

        /// <summary>
        /// BasicSalary and SalaryEvery are separate columns; a new entity holds 0.0 and "Month" in
        /// them.
        /// </summary>
        [AccessColumnSource("BasicSalary")]
        public virtual double? BasicSalary { get; set; }

        /// <summary>
        /// Text rather than an enum, so any string can be stored. The constructor's "Month" is the
        /// only value this class supplies.
        /// </summary>
        [AccessColumnSource("SalaryEvery")]
        public virtual string SalaryEvery { get; set; }

        [AccessColumnSource("ManualPension")]
        public virtual int? ManualPension { get; set; }

        [AccessColumnSource("SspAverage8WeeksPay")]
        public virtual double? SspAverage8WeeksPay { get; set; }

        [AccessColumnSource("InitialForm")]
        public virtual short? InitialForm { get; set; }

        [AccessColumnSource("P46Statements")]
        public virtual short? P46Statements { get; set; }

        /// <summary>
        /// PreviousTaxDistrict and PreviousTaxRef are strings with no attributes, left null by the
        /// constructor.
        /// </summary>
        [AccessColumnSource("PreviousTaxDistrict")]
        public virtual string PreviousTaxDistrict { get; set; }

        [AccessColumnSource("PreviousTaxRef")]
        public virtual string PreviousTaxRef { get; set; }

        [AccessColumnSource("TCIssueNumber")]
        public virtual short? TCIssueNumber { get; set; }

        /// <summary>
        /// The three mailbox view flags are int? columns that the constructor leaves null.
        /// </summary>
        [AccessColumnSource("ViewInP45StarterMailbox")]
        public virtual int? ViewInP45StarterMailbox { get; set; }

        [AccessColumnSource("ViewInP45LeaverMailbox")]
        public virtual int? ViewInP45LeaverMailbox { get; set; }

        [AccessColumnSource("ViewInP46Mailbox")]
        public virtual int? ViewInP46Mailbox { get; set; }

        [AccessColumnSource("DateLeftPrevEmployment")]
        public virtual DateTime? DateLeftPrevEmployment { get; set; }

        [AccessColumnSource("TaxCodePrevEmployment")]
        public virtual string TaxCodePrevEmployment { get; set; }

        /// <summary>
        /// The previous-employment tax code and Wk1 flag match TaxCode and Wk1BasisFlag in type but
        /// are separate columns. Neither is defaulted, so both start null.
        /// </summary>
        [AccessColumnSource("Wk1BasisFlagPrevEmployment")]
        public virtual int? Wk1BasisFlagPrevEmployment { get; set; }

        [AccessColumnSource("UseManualSSPAverage")]
        public virtual int? UseManualSSPAverage { get; set; }

        [AccessColumnSource("P46StatementD")]
        public virtual int? P46StatementD { get; set; }

        /// <summary>
        /// ContractedHours is double?, so fractional hours are stored; it starts at 0.0.
        /// </summary>
        [AccessColumnSource("ContractedHours")]
        public virtual double? ContractedHours { get; set; }

        /// <summary>
        /// Like SalaryEvery, this is free text that starts as "Month"; nothing in this class
        /// restricts it to a fixed set of values.
        /// </summary>
        [AccessColumnSource("ContractedHoursFrequency")]
        public virtual string ContractedHoursFrequency { get; set; }

        [AccessColumnSource("Surname")]
        public virtual string Surname { get; set; }

        [AccessColumnSource("Forename")]
        public virtual string Forename { get; set; }

        [AccessColumnSource("Title")]
        public virtual string Title { get; set; }

        /// <summary>
        /// TitleAndName is a column of its own. The class does not build it from Title, Forename or
        /// Surname, so those can change without it following.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("TitleAndName")]
        public virtual string TitleAndName { get; set; }

        [AccessColumnSource("Initials")]
        public virtual string Initials { get; set; }

        /// <summary>
        /// The five address lines and Postcode are independent strings with no length attributes;
        /// ContactAddress1 to ContactAddress5 further down are a second, separate set.
        /// </summary>
        [AccessColumnSource("Address1")]
        public virtual string Address1 { get; set; }

        [AccessColumnSource("Address2")]
        public virtual string Address2 { get; set; }

        [AccessColumnSource("Address3")]
        public virtual string Address3 { get; set; }

        [AccessColumnSource("Address4")]
        public virtual string Address4 { get; set; }

        [AccessColumnSource("Address5")]
        public virtual string Address5 { get; set; }

        [AccessColumnSource("Postcode")]
        public virtual string Postcode { get; set; }

        /// <summary>
        /// CountryCode and Country are separate columns, each with MinimumLength 1, and nothing in
        /// this class keeps them in step.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CountryCode")]
        public virtual string CountryCode { get; set; }

        [AccessColumnSource("EmailAddress")]
        public virtual string EmailAddress { get; set; }

        [AccessColumnSource("Telephone")]
        public virtual string Telephone { get; set; }

        [AccessColumnSource("Gender")]
        public virtual string Gender { get; set; }

        [AccessColumnSource("MaritalStatus")]
        public virtual string MaritalStatus { get; set; }

        /// <summary>
        /// DateOfBirth is DateTime? and left null by the constructor, so any age arithmetic has to
        /// handle the missing value.
        /// </summary>
        [AccessColumnSource("DateOfBirth")]
        public virtual DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// NINumber is a plain string with no format attribute, so any text is accepted.
        /// </summary>
        [AccessColumnSource("NINumber")]
        public virtual string NINumber { get; set; }

        /// <summary>
        /// OnHoldFlag is an int? column rather than a bool, so values other than 0 and 1 can be
        /// stored and null is possible.
        /// </summary>
        [AccessColumnSource("OnHoldFlag")]
        public virtual int? OnHoldFlag { get; set; }

        [AccessColumnSource("WorksNumber")]
        public virtual string WorksNumber { get; set; }

        [AccessColumnSource("Contact")]
        public virtual string Contact { get; set; }

        [AccessColumnSource("Relationship")]
        public virtual string Relationship { get; set; }

        [AccessColumnSource("ContactTel")]
        public virtual string ContactTel { get; set; }

        [AccessColumnSource("DepartmentReference")]
        public virtual string DepartmentReference { get; set; }

        [AccessColumnSource("DepartmentName")]
        public virtual string DepartmentName { get; set; }

        /// <summary>
        /// The cost-centre columns use MinimumLength 0 where NICat and TitleAndName use 1. The two
        /// groups therefore differ in whether an empty string meets the minimum.
        /// </summary>
        [StringLength(-1, MinimumLength = 0, ErrorMessage = "")]
        [AccessColumnSource("CostCentreReference")]
        public virtual string CostCentreReference { get; set; }

        [StringLength(-1, MinimumLength = 0, ErrorMessage = "")]
        [AccessColumnSource("CostCentreName")]
        public virtual string CostCentreName { get; set; }

        /// <summary>
        /// Work start and end dates are independent DateTime? values; the class enforces no
        /// ordering between them.
        /// </summary>
        [AccessColumnSource("WorkStartDate")]
        public virtual DateTime? WorkStartDate { get; set; }

        [AccessColumnSource("WorkEndDate")]
        public virtual DateTime? WorkEndDate { get; set; }


        [AccessColumnSource("QDPatternStartDate")]
        public virtual DateTime? QDPatternStartDate { get; set; }

        [AccessColumnSource("DaysHolAccruedToDate")]
        public virtual DateTime? DaysHolAccruedToDate { get; set; }

        /// <summary>
        /// NoOfDaysHolAccrued is double?, so part days are kept, and it starts at 0.0.
        /// DaysHolAccruedToDate above stays null.
        /// </summary>
        [AccessColumnSource("NoOfDaysHolAccrued")]
        public virtual double? NoOfDaysHolAccrued { get; set; }

        /// <summary>
        /// DirectorStatus and PayStatus are short? columns that start at 0, while DateDirshipBegan
        /// between them stays null.
        /// </summary>
        [AccessColumnSource("DirectorStatus")]
        public virtual short? DirectorStatus { get; set; }

        [AccessColumnSource("Analysis1")]
        public virtual string Analysis1 { get; set; }

        [AccessColumnSource("Analysis2")]
        public virtual string Analysis2 { get; set; }

        [AccessColumnSource("Analysis3")]
        public virtual string Analysis3 { get; set; }

        [AccessColumnSource("DateDirshipBegan")]
        public virtual DateTime? DateDirshipBegan { get; set; }

        [AccessColumnSource("PayStatus")]
        public virtual short? PayStatus { get; set; }

        [AccessColumnSource("UseAttachTables")]
        public virtual int? UseAttachTables { get; set; }

        [AccessColumnSource("BriefNotes")]
        public virtual string BriefNotes { get; set; }

        [AccessColumnSource("PatternStartDate")]
        public virtual DateTime? PatternStartDate { get; set; }

        /// <summary>
        /// Deceased is stored as a string rather than a bool or a date, so its content is whatever
        /// text the column holds.
        /// </summary>
        [AccessColumnSource("Deceased")]
        public virtual string Deceased { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Country")]
        public virtual string Country { get; set; }

        [AccessColumnSource("MobileTelephone")]
        public virtual string MobileTelephone { get; set; }

        /// <summary>
        /// Disabled is int? rather than bool, like the other int? flag columns, and starts null.
        /// </summary>
        [AccessColumnSource("Disabled")]
        public virtual int? Disabled { get; set; }

        [AccessColumnSource("Nationality")]
        public virtual string Nationality { get; set; }

        [AccessColumnSource("EthnicOrigin")]
        public virtual string EthnicOrigin { get; set; }

        /// <summary>
        /// The contact address lines are stored apart from Address1 to Address5, and nothing here
        /// copies one set to the other.
        /// </summary>
        [AccessColumnSource("ContactAddress1")]
        public virtual string ContactAddress1 { get; set; }

        [AccessColumnSource("ContactAddress2")]
        public virtual string ContactAddress2 { get; set; }

        [AccessColumnSource("ContactAddress3")]
        public virtual string ContactAddress3 { get; set; }

        [AccessColumnSource("ContactAddress4")]
        public virtual string ContactAddress4 { get; set; }

        [AccessColumnSource("ContactAddress5")]
        public virtual string ContactAddress5 { get; set; }

        [AccessColumnSource("ContactPostcode")]
        public virtual string ContactPostcode { get; set; }

        [AccessColumnSource("ContactMobile")]
        public virtual string ContactMobile { get; set; }

        [AccessColumnSource("ContactEmail")]
        public virtual string ContactEmail { get; set; }

        /// <summary>
        /// ContactPermissionConfirmed is a non-nullable bool that the constructor does not set, so
        /// it starts false and cannot represent a NULL from the view.
        /// </summary>
        [AccessColumnSource("ContactPermissionConfirmed")]
        public virtual bool ContactPermissionConfirmed { get; set; }

        /// <summary>
        /// Last member of the Calculation Parameters region. Clone and GetHashCode walk the regions
        /// in this same order.
        /// </summary>
        [AccessColumnSource("PreviousSurname")]
        public virtual string PreviousSurname { get; set; }
        #endregion

        #region Results

        /// <summary>
        /// Every amount in the Results region is double? and zeroed by the constructor, so a null
        /// here comes from loading or assignment, never from construction.
        /// </summary>
        [AccessColumnSource("P45Gross")]
        public virtual double? P45Gross { get; set; }

        [AccessColumnSource("P45Tax")]
        public virtual double? P45Tax { get; set; }

        /// <summary>
        /// Year-to-date values such as TotalGrossTD are stored figures. The class computes none of
        /// them from the others, so NetPayTD is not checked against gross, tax or deductions.
        /// </summary>
        [AccessColumnSource("TotalGrossTD")]
        public virtual double? TotalGrossTD { get; set; }

        [AccessColumnSource("NICGrossTD")]
        public virtual double? NICGrossTD { get; set; }

        [AccessColumnSource("TaxGrossTD")]
        public virtual double? TaxGrossTD { get; set; }

        [AccessColumnSource("TotalTaxTD")]
        public virtual double? TotalTaxTD { get; set; }

        [AccessColumnSource("StdEarnsTD")]
        public virtual double? StdEarnsTD { get; set; }

        [AccessColumnSource("EmployerNICTD")]
        public virtual double? EmployerNICTD { get; set; }

        [AccessColumnSource("EmployeeNICTD")]
        public virtual double? EmployeeNICTD { get; set; }

        [AccessColumnSource("SSPPaidTD")]
        public virtual double? SSPPaidTD { get; set; }

        /// <summary>
        /// SSPWks, SMPWks and the other week counts are double?, so part weeks can be held.
        /// </summary>
        [AccessColumnSource("SSPWks")]
        public virtual double? SSPWks { get; set; }

        /// <summary>
        /// SSPPaid sits beside SSPPaidTD as a separate column, and both start at 0.0.
        /// </summary>
        [AccessColumnSource("SSPPaid")]
        public virtual double? SSPPaid { get; set; }

        [AccessColumnSource("SMPPaidTD")]
        public virtual double? SMPPaidTD { get; set; }

        [AccessColumnSource("SMPRecovdTD")]
        public virtual double? SMPRecovdTD { get; set; }

        [AccessColumnSource("SMPNICCompTD")]
        public virtual double? SMPNICCompTD { get; set; }

        [AccessColumnSource("SMPWks")]
        public virtual double? SMPWks { get; set; }

        [AccessColumnSource("ShPPPaidTD")]
        public virtual double? ShPPPaidTD { get; set; }

        [AccessColumnSource("ShPPRecovdTD")]
        public virtual double? ShPPRecovdTD { get; set; }

        [AccessColumnSource("ShPPNICCompTD")]
        public virtual double? ShPPNICCompTD { get; set; }

        [AccessColumnSource("ShPPWks")]
        public virtual double? ShPPWks { get; set; }

        [AccessColumnSource("PensnEmployeeTD")]
        public virtual double? PensnEmployeeTD { get; set; }

        [AccessColumnSource("PensnEmployerTD")]
        public virtual double? PensnEmployerTD { get; set; }

        [AccessColumnSource("HolPayTD")]
        public virtual double? HolPayTD { get; set; }

        [AccessColumnSource("NetPayTD")]
        public virtual double? NetPayTD { get; set; }

        [AccessColumnSource("CashRndBF")]
        public virtual double? CashRndBF { get; set; }

        /// <summary>
        /// Class1ACars and Class1AFuel sit in Results, while CarClass1ANI and FuelClass1ANI are
        /// separate columns in Car Details; nothing here ties the two pairs together.
        /// </summary>
        [AccessColumnSource("Class1ACars")]
        public virtual double? Class1ACars { get; set; }

        [AccessColumnSource("Class1AFuel")]
        public virtual double? Class1AFuel { get; set; }

        [AccessColumnSource("AVCAmountTD")]
        public virtual double? AVCAmountTD { get; set; }

        /// <summary>
        /// PensionableTD and QualifyingEarningsTD are separate stored totals; the class does not
        /// derive one from the other.
        /// </summary>
        [AccessColumnSource("PensionableTD")]
        public virtual double? PensionableTD { get; set; }

        [AccessColumnSource("QualifyingEarningsTD")]
        public virtual double? QualifyingEarningsTD { get; set; }

        [AccessColumnSource("EmployerRebate")]
        public virtual double? EmployerRebate { get; set; }

        [AccessColumnSource("EmployeeRebate")]
        public virtual double? EmployeeRebate { get; set; }

        [AccessColumnSource("NICEarnsToLEL")]
        public virtual double? NICEarnsToLEL { get; set; }

        [AccessColumnSource("NICEarnsToET")]
        public virtual double? NICEarnsToET { get; set; }

        [AccessColumnSource("NICEarnsToUEL")]
        public virtual double? NICEarnsToUEL { get; set; }

        [AccessColumnSource("SLRPaidTD")]
        public virtual double? SLRPaidTD { get; set; }

        [AccessColumnSource("PGLRPaidTD")]
        public virtual double? PGLRPaidTD { get; set; }

        [AccessColumnSource("TaxRefundsWithheldTD")]
        public virtual double? TaxRefundsWithheldTD { get; set; }

        [AccessColumnSource("TaxRefundsWithheldPrev")]
        public virtual double? TaxRefundsWithheldPrev { get; set; }

        /// <summary>
        /// HolidayFund and HolidayFundPaidByEmployer further down are distinct columns, each zeroed
        /// at construction.
        /// </summary>
        [AccessColumnSource("HolidayFund")]
        public virtual double? HolidayFund { get; set; }

        [AccessColumnSource("TotLoans")]
        public virtual double? TotLoans { get; set; }

        [AccessColumnSource("SPPPaidTD")]
        public virtual double? SPPPaidTD { get; set; }

        [AccessColumnSource("SPPRecovdTD")]
        public virtual double? SPPRecovdTD { get; set; }

        [AccessColumnSource("SPPNICCompTD")]
        public virtual double? SPPNICCompTD { get; set; }

        [AccessColumnSource("SPPWks")]
        public virtual double? SPPWks { get; set; }

        [AccessColumnSource("SPPAWks")]
        public virtual double? SPPAWks { get; set; }

        [AccessColumnSource("SAPPaidTD")]
        public virtual double? SAPPaidTD { get; set; }

        [AccessColumnSource("SAPRecovdTD")]
        public virtual double? SAPRecovdTD { get; set; }

        [AccessColumnSource("SAPNICCompTD")]
        public virtual double? SAPNICCompTD { get; set; }

        [AccessColumnSource("SAPWks")]
        public virtual double? SAPWks { get; set; }

        /// <summary>
        /// EndOfTaxYear is a non-nullable DateTime that the constructor leaves alone, so a new
        /// entity holds DateTime.MinValue here. It cannot record a NULL column.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// HolidayFundPaidByEmployer comes after EndOfTaxYear in declaration, Clone and hash order,
        /// even though the constructor sets it with the other amounts.
        /// </summary>
        [AccessColumnSource("HolidayFundPaidByEmployer")]
        public virtual double? HolidayFundPaidByEmployer { get; set; }

        [AccessColumnSource("WidowOrphans")]
        public virtual double? WidowOrphans { get; set; }

        [AccessColumnSource("TotalBiKPaymentTD")]
        public virtual double? TotalBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalTaxableBiKPaymentTD")]
        public virtual double? TotalTaxableBiKPaymentTD { get; set; }

        [AccessColumnSource("TotalNiableBiKPaymentTD")]
        public virtual double? TotalNiableBiKPaymentTD { get; set; }

        [AccessColumnSource("DRPaidTD")]
        public virtual double? DRPaidTD { get; set; }

        [AccessColumnSource("DRNiablePaidTD")]
        public virtual double? DRNiablePaidTD { get; set; }

        #endregion

        #region Car Details

        /// <summary>
        /// CarRegn and CarModel carry MinimumLength 1 and are left null by the constructor.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CarRegn")]
        public virtual string CarRegn { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CarModel")]
        public virtual string CarModel { get; set; }

        /// <summary>
        /// EngineCC is int? and starts at 0; the replaced car's engine size is a separate column
        /// further down.
        /// </summary>
        [AccessColumnSource("EngineCC")]
        public virtual int? EngineCC { get; set; }

        [AccessColumnSource("ListPrice")]
        public virtual double? ListPrice { get; set; }

        [AccessColumnSource("Accessory")]
        public virtual double? Accessory { get; set; }

        [AccessColumnSource("ClassicPrice")]
        public virtual double? ClassicPrice { get; set; }

        /// <summary>
        /// ActualMiles is int? and starts at 0, while NoOfMiles in the mileage group is a
        /// non-nullable int; the two are separate columns.
        /// </summary>
        [AccessColumnSource("ActualMiles")]
        public virtual int? ActualMiles { get; set; }

        /// <summary>
        /// The registration and usage dates are DateTime? and stay null on a fresh entity. No
        /// ordering between first and last use is enforced here.
        /// </summary>
        [AccessColumnSource("FirstRegnDate")]
        public virtual DateTime? FirstRegnDate { get; set; }

        [AccessColumnSource("FirstUsedDate")]
        public virtual DateTime? FirstUsedDate { get; set; }

        [AccessColumnSource("LastUsedDate")]
        public virtual DateTime? LastUsedDate { get; set; }

        /// <summary>
        /// UnavailableDays is short?, so converting it from the double? UnavailableDaysStart or
        /// UnavailableDaysEnd needs an explicit cast in C#.
        /// </summary>
        [AccessColumnSource("UnavailableDays")]
        public virtual short? UnavailableDays { get; set; }

        [AccessColumnSource("Capital")]
        public virtual double? Capital { get; set; }

        [AccessColumnSource("ReimbtCar")]
        public virtual double? ReimbtCar { get; set; }

        [AccessColumnSource("ReimbtFuel")]
        public virtual double? ReimbtFuel { get; set; }

        /// <summary>
        /// Car flags such as FuelCompanyProvdFlag, DieselFlag and ElectRotaryFlag are int? and left
        /// null by the constructor, unlike the numeric car values around them.
        /// </summary>
        [AccessColumnSource("FuelCompanyProvdFlag")]
        public virtual int? FuelCompanyProvdFlag { get; set; }

        [AccessColumnSource("DieselFlag")]
        public virtual int? DieselFlag { get; set; }

        [AccessColumnSource("ElectRotaryFlag")]
        public virtual int? ElectRotaryFlag { get; set; }

        [AccessColumnSource("ConcurrentNo")]
        public virtual short? ConcurrentNo { get; set; }

        [AccessColumnSource("OverrideStatus")]
        public virtual short? OverrideStatus { get; set; }

        /// <summary>
        /// Standard and revised charges for car and fuel are four separate double? columns, each
        /// zeroed. The class does not derive the revised values from the standard ones.
        /// </summary>
        [AccessColumnSource("CarStandardCharge")]
        public virtual double? CarStandardCharge { get; set; }

        [AccessColumnSource("CarRevisedCharge")]
        public virtual double? CarRevisedCharge { get; set; }

        [AccessColumnSource("FuelStandardCharge")]
        public virtual double? FuelStandardCharge { get; set; }

        [AccessColumnSource("FuelRevisedCharge")]
        public virtual double? FuelRevisedCharge { get; set; }

        [AccessColumnSource("ConcurrentFlag")]
        public virtual int? ConcurrentFlag { get; set; }

        [AccessColumnSource("FirstCarFlag")]
        public virtual int? FirstCarFlag { get; set; }

        [AccessColumnSource("CarClass1ANI")]
        public virtual double? CarClass1ANI { get; set; }

        [AccessColumnSource("FuelClass1ANI")]
        public virtual double? FuelClass1ANI { get; set; }

        /// <summary>
        /// UnavailableDaysStart and UnavailableDaysEnd are double?, though UnavailableDays and
        /// UnavailableDaysFuel are short?.
        /// </summary>
        [AccessColumnSource("UnavailableDaysStart")]
        public virtual double? UnavailableDaysStart { get; set; }

        [AccessColumnSource("UnavailableDaysEnd")]
        public virtual double? UnavailableDaysEnd { get; set; }

        /// <summary>
        /// P46CarRequired and IsCarEndDateSet are int? flags and start null; IsCarEndDateSet is not
        /// tied to whether CarEndDate holds text.
        /// </summary>
        [AccessColumnSource("P46CarRequired")]
        public virtual int? P46CarRequired { get; set; }

        [AccessColumnSource("IsCarEndDateSet")]
        public virtual int? IsCarEndDateSet { get; set; }

        /// <summary>
        /// TypeFuelOrPower and TypeOfFuelProvided are two separate text columns, and only the
        /// latter has a StringLength attribute.
        /// </summary>
        [AccessColumnSource("TypeFuelOrPower")]
        public virtual string TypeFuelOrPower { get; set; }

        /// <summary>
        /// CO2Emissions is int? and starts at 0. CO2Text further down holds a separate text column
        /// that is not derived from it.
        /// </summary>
        [AccessColumnSource("CO2Emissions")]
        public virtual int? CO2Emissions { get; set; }

        [AccessColumnSource("NoAppCO2Emissions")]
        public virtual int? NoAppCO2Emissions { get; set; }

        [AccessColumnSource("UnavailableDaysFuel")]
        public virtual short? UnavailableDaysFuel { get; set; }

        /// <summary>
        /// ViewInP46CarMailbox follows the int? convention of the mailbox flags in Calculation
        /// Parameters and starts null.
        /// </summary>
        [AccessColumnSource("ViewInP46CarMailbox")]
        public virtual int? ViewInP46CarMailbox { get; set; }

        [AccessColumnSource("NumberOfSubmissions")]
        public virtual int? NumberOfSubmissions { get; set; }

        /// <summary>
        /// DateFuelWithdrawn and FuelReinstated are independent columns, a DateTime? and an int?,
        /// and neither is set by the constructor.
        /// </summary>
        [AccessColumnSource("DateFuelWithdrawn")]
        public virtual DateTime? DateFuelWithdrawn { get; set; }

        [AccessColumnSource("FuelReinstated")]
        public virtual int? FuelReinstated { get; set; }

        /// <summary>
        /// The five P46CarStatement flags are separate int? columns, each null until loaded.
        /// </summary>
        [AccessColumnSource("P46CarStatement1")]
        public virtual int? P46CarStatement1 { get; set; }

        [AccessColumnSource("P46CarStatement2")]
        public virtual int? P46CarStatement2 { get; set; }

        [AccessColumnSource("P46CarStatement3")]
        public virtual int? P46CarStatement3 { get; set; }

        [AccessColumnSource("P46CarStatement4")]
        public virtual int? P46CarStatement4 { get; set; }

        [AccessColumnSource("P46CarStatement5")]
        public virtual int? P46CarStatement5 { get; set; }

        /// <summary>
        /// The replaced-car group covers instance, make and model, engine size and registration.
        /// The two int? parts start at 0 and the two strings stay null.
        /// </summary>
        [AccessColumnSource("P46CarReplacedCarInstance")]
        public virtual int? P46CarReplacedCarInstance { get; set; }

        [AccessColumnSource("P46CarReplacedCarMakeModel")]
        public virtual string P46CarReplacedCarMakeModel { get; set; }

        [AccessColumnSource("P46CarReplacedCarEngineCC")]
        public virtual int? P46CarReplacedCarEngineCC { get; set; }

        /// <summary>
        /// PrivateUsePayFrequency is held as an int? number, not as text like SalaryEvery.
        /// </summary>
        [AccessColumnSource("PrivateUsePayFrequency")]
        public virtual int? PrivateUsePayFrequency { get; set; }

        [AccessColumnSource("EmployeeMadeGoodFuelCosts")]
        public virtual int? EmployeeMadeGoodFuelCosts { get; set; }

        [AccessColumnSource("P46CarReplacedRegn")]
        public virtual string P46CarReplacedRegn { get; set; }

        [AccessColumnSource("FuelCompanyProvdDate")]
        public virtual DateTime? FuelCompanyProvdDate { get; set; }

        /// <summary>
        /// ChangedFlag is stored like any other column. No setter in this class raises it when
        /// another property changes.
        /// </summary>
        [AccessColumnSource("ChangedFlag")]
        public virtual bool ChangedFlag { get; set; }

        /// <summary>
        /// CashForegoneCar and CashForegoneFuel are double? and start at 0.0, converted from an int
        /// literal.
        /// </summary>
        [AccessColumnSource("CashForegoneCar")]
        public virtual double? CashForegoneCar { get; set; }

        [AccessColumnSource("CashForegoneFuel")]
        public virtual double? CashForegoneFuel { get; set; }

        /// <summary>
        /// PayrolledCar is a non-nullable bool defaulting to false, so a NULL column cannot be
        /// represented.
        /// </summary>
        [AccessColumnSource("PayrolledCar")]
        public virtual bool PayrolledCar { get; set; }

        /// <summary>
        /// The current-year benefits are stored values; this class does not compute them from the
        /// charges above.
        /// </summary>
        [AccessColumnSource("CurrentYearCarBenefit")]
        public virtual double? CurrentYearCarBenefit { get; set; }

        [AccessColumnSource("CurrentYearFuelBenefit")]
        public virtual double? CurrentYearFuelBenefit { get; set; }

        /// <summary>
        /// CarEndDate is a string rather than a DateTime, and this class does not parse it.
        /// CarEndDateNA is a second string beside it.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CarEndDate")]
        public virtual string CarEndDate { get; set; }

        /// <summary>
        /// CarEndDateNA, PayAllPrivateFuel, TypeOfFuelProvided and CO2Text share the MinimumLength
        /// 1 attribute and all start null.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CarEndDateNA")]
        public virtual string CarEndDateNA { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("PayAllPrivateFuel")]
        public virtual string PayAllPrivateFuel { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("TypeOfFuelProvided")]
        public virtual string TypeOfFuelProvided { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("CO2Text")]
        public virtual string CO2Text { get; set; }

        /// <summary>
        /// MileageDate is non-nullable and not set by the constructor, so it holds
        /// DateTime.MinValue until assigned.
        /// </summary>
        [AccessColumnSource("MileageDate")]
        public virtual DateTime MileageDate { get; set; }

        /// <summary>
        /// MileageInstance is a non-nullable short that starts at 0.
        /// </summary>
        [AccessColumnSource("MileageInstance")]
        public virtual short MileageInstance { get; set; }

        [AccessColumnSource("NoOfMiles")]
        public virtual int NoOfMiles { get; set; }

        /// <summary>
        /// Narrative is free text with no length attribute.
        /// </summary>
        [AccessColumnSource("Narrative")]
        public virtual string Narrative { get; set; }

        #endregion

        #region Pay Deck

        /// <summary>
        /// SalarySacrificeTD starts at 0.0 like the other year-to-date amounts.
        /// </summary>
        [AccessColumnSource("SalarySacrificeTD")]
        public virtual double? SalarySacrificeTD { get; set; }

        /// <summary>
        /// UserID is int? but is zeroed in the constructor, so a loaded null is the only way it
        /// becomes null.
        /// </summary>
        [AccessColumnSource("UserID")]
        public virtual int? UserID { get; set; }

        #endregion

        #region Tax Deck2
        /// <summary>
        /// AccomodationStatus is short? and, unlike the bools around it, is not set by the
        /// constructor, so it starts null.
        /// </summary>
        [AccessColumnSource("AccomodationStatus")]
        public virtual short? AccomodationStatus { get; set; }

        /// <summary>
        /// EEACitizen, Epm6Scheme and RecentlyBereaved are non-nullable bools; they start false and
        /// cannot hold null.
        /// </summary>
        [AccessColumnSource("EEACitizen")]
        public virtual bool EEACitizen { get; set; }

        [AccessColumnSource("Epm6Scheme")]
        public virtual bool Epm6Scheme { get; set; }

        [AccessColumnSource("RecentlyBereaved")]
        public virtual bool RecentlyBereaved { get; set; }

        /// <summary>
        /// AnnualPension is double? and is not zeroed, unlike ForeignTaxCreditTD and
        /// AdjustedTaxPaidTD just below.
        /// </summary>
        [AccessColumnSource("AnnualPension")]
        public virtual double? AnnualPension { get; set; }

        [AccessColumnSource("ForeignTaxCreditTD")]
        public virtual double? ForeignTaxCreditTD { get; set; }

        [AccessColumnSource("AdjustedTaxPaidTD")]
        public virtual double? AdjustedTaxPaidTD { get; set; }

        /// <summary>
        /// Last mapped member; Clone and GetHashCode both end with it.
        /// </summary>
        [AccessColumnSource("NetOfForeignTax")]
        public virtual bool NetOfForeignTax { get; set; }
        #endregion

        #endregion
        #region ICloneable	-	deep copy methods

        /// <summary>
        /// Builds a copy by running the parameterless constructor and then assigning each data
        /// property from this instance in an object initializer, which overwrites the constructor's
        /// defaults. Each copied member is a string, a bool, a DateTime, or a numeric value type or
        /// its nullable form, so the copy shares nothing mutable with the source. UID and Parent
        /// are not copied: the clone gets new identifier objects from the field initializers. A
        /// property added to the class has to be added here too, or clones keep the constructor
        /// default for it.
        /// </summary>
        public virtual object Clone() => new ViewEmployeeCarsEntity
        {
            #region Calculation Parameters

            PaymentMethod = this.PaymentMethod,
            PaymentPeriod = this.PaymentPeriod,
            ManualNICFlag = this.ManualNICFlag,
            ManualSSPFlag = this.ManualSSPFlag,
            LastProcessedDate = this.LastProcessedDate,
            LastPostingNLDate = this.LastPostingNLDate,
            FinalPayDateFlag = this.FinalPayDateFlag,
            WaitDays = this.WaitDays,
            SSPBand = this.SSPBand,
            SSPTransFlag = this.SSPTransFlag,
            SSPExclFlag = this.SSPExclFlag,
            StartPIWDate = this.StartPIWDate,
            EndPIWDate = this.EndPIWDate,
            TaxCode = this.TaxCode,
            Wk1BasisFlag = this.Wk1BasisFlag,
            NICat = this.NICat,
            LastCalculatedDate = this.LastCalculatedDate,
            SLRFromDate = this.SLRFromDate,
            SLRToDate = this.SLRToDate,
            SLRPriority = this.SLRPriority,
            SLRProtEarnings = this.SLRProtEarnings,
            PGLRFromDate = this.PGLRFromDate,
            PGLRToDate = this.PGLRToDate,
            PGLRPriority = this.PGLRPriority,
            PGLRProtEarnings = this.PGLRProtEarnings,
            Sensitivity = this.Sensitivity,
            PayslipComment = this.PayslipComment,
            PayByNet = this.PayByNet,
            PensionableSalary = this.PensionableSalary,
            PensSalEffectiveDate = this.PensSalEffectiveDate,
            LastNICatForm = this.LastNICatForm,
            LastWeekAveCalc = this.LastWeekAveCalc,
            BasicSalary = this.BasicSalary,
            SalaryEvery = this.SalaryEvery,
            ManualPension = this.ManualPension,
            SspAverage8WeeksPay = this.SspAverage8WeeksPay,
            InitialForm = this.InitialForm,
            P46Statements = this.P46Statements,
            PreviousTaxDistrict = this.PreviousTaxDistrict,
            PreviousTaxRef = this.PreviousTaxRef,
            TCIssueNumber = this.TCIssueNumber,
            ViewInP45StarterMailbox = this.ViewInP45StarterMailbox,
            ViewInP45LeaverMailbox = this.ViewInP45LeaverMailbox,
            ViewInP46Mailbox = this.ViewInP46Mailbox,
            DateLeftPrevEmployment = this.DateLeftPrevEmployment,
            TaxCodePrevEmployment = this.TaxCodePrevEmployment,
            Wk1BasisFlagPrevEmployment = this.Wk1BasisFlagPrevEmployment,
            UseManualSSPAverage = this.UseManualSSPAverage,
            P46StatementD = this.P46StatementD,
            ContractedHours = this.ContractedHours,
            ContractedHoursFrequency = this.ContractedHoursFrequency,
            Surname = this.Surname,
            Forename = this.Forename,
            Title = this.Title,
            TitleAndName = this.TitleAndName,
            Initials = this.Initials,
            Address1 = this.Address1,
            Address2 = this.Address2,
            Address3 = this.Address3,
            Address4 = this.Address4,
            Address5 = this.Address5,
            Postcode = this.Postcode,
            CountryCode = this.CountryCode,
            EmailAddress = this.EmailAddress,
            Telephone = this.Telephone,
            Gender = this.Gender,
            MaritalStatus = this.MaritalStatus,
            DateOfBirth = this.DateOfBirth,
            NINumber = this.NINumber,
            OnHoldFlag = this.OnHoldFlag,
            WorksNumber = this.WorksNumber,
            Contact = this.Contact,
            Relationship = this.Relationship,
            ContactTel = this.ContactTel,
            DepartmentReference = this.DepartmentReference,
            DepartmentName = this.DepartmentName,
            CostCentreReference = this.CostCentreReference,
            CostCentreName = this.CostCentreName,
            WorkStartDate = this.WorkStartDate,
            WorkEndDate = this.WorkEndDate,
            QDPatternStartDate = this.QDPatternStartDate,
            DaysHolAccruedToDate = this.DaysHolAccruedToDate,
            NoOfDaysHolAccrued = this.NoOfDaysHolAccrued,
            DirectorStatus = this.DirectorStatus,
            Analysis1 = this.Analysis1,
            Analysis2 = this.Analysis2,
            Analysis3 = this.Analysis3,
            DateDirshipBegan = this.DateDirshipBegan,
            PayStatus = this.PayStatus,
            UseAttachTables = this.UseAttachTables,
            BriefNotes = this.BriefNotes,
            PatternStartDate = this.PatternStartDate,
            Deceased = this.Deceased,
            Country = this.Country,
            MobileTelephone = this.MobileTelephone,
            Disabled = this.Disabled,
            Nationality = this.Nationality,
            EthnicOrigin = this.EthnicOrigin,
            ContactAddress1 = this.ContactAddress1,
            ContactAddress2 = this.ContactAddress2,
            ContactAddress3 = this.ContactAddress3,
            ContactAddress4 = this.ContactAddress4,
            ContactAddress5 = this.ContactAddress5,
            ContactPostcode = this.ContactPostcode,
            ContactMobile = this.ContactMobile,
            ContactEmail = this.ContactEmail,
            ContactPermissionConfirmed = this.ContactPermissionConfirmed,
            PreviousSurname = this.PreviousSurname,
            #endregion

            #region Results

            P45Gross = this.P45Gross,
            P45Tax = this.P45Tax,
            TotalGrossTD = this.TotalGrossTD,
            NICGrossTD = this.NICGrossTD,
            TaxGrossTD = this.TaxGrossTD,
            TotalTaxTD = this.TotalTaxTD,
            StdEarnsTD = this.StdEarnsTD,
            EmployerNICTD = this.EmployerNICTD,
            EmployeeNICTD = this.EmployeeNICTD,
            SSPPaidTD = this.SSPPaidTD,
            SSPWks = this.SSPWks,
            SSPPaid = this.SSPPaid,
            SMPPaidTD = this.SMPPaidTD,
            SMPRecovdTD = this.SMPRecovdTD,
            SMPNICCompTD = this.SMPNICCompTD,
            SMPWks = this.SMPWks,
            ShPPPaidTD = this.ShPPPaidTD,
            ShPPRecovdTD = this.ShPPRecovdTD,
            ShPPNICCompTD = this.ShPPNICCompTD,
            ShPPWks = this.ShPPWks,
            PensnEmployeeTD = this.PensnEmployeeTD,
            PensnEmployerTD = this.PensnEmployerTD,
            HolPayTD = this.HolPayTD,
            NetPayTD = this.NetPayTD,
            CashRndBF = this.CashRndBF,
            Class1ACars = this.Class1ACars,
            Class1AFuel = this.Class1AFuel,
            AVCAmountTD = this.AVCAmountTD,
            PensionableTD = this.PensionableTD,
            QualifyingEarningsTD = this.QualifyingEarningsTD,
            EmployerRebate = this.EmployerRebate,
            EmployeeRebate = this.EmployeeRebate,
            NICEarnsToLEL = this.NICEarnsToLEL,
            NICEarnsToET = this.NICEarnsToET,
            NICEarnsToUEL = this.NICEarnsToUEL,
            SLRPaidTD = this.SLRPaidTD,
            PGLRPaidTD = this.PGLRPaidTD,
            TaxRefundsWithheldTD = this.TaxRefundsWithheldTD,
            TaxRefundsWithheldPrev = this.TaxRefundsWithheldPrev,
            HolidayFund = this.HolidayFund,
            TotLoans = this.TotLoans,
            SPPPaidTD = this.SPPPaidTD,
            SPPRecovdTD = this.SPPRecovdTD,
            SPPNICCompTD = this.SPPNICCompTD,
            SPPWks = this.SPPWks,
            SPPAWks = this.SPPAWks,
            SAPPaidTD = this.SAPPaidTD,
            SAPRecovdTD = this.SAPRecovdTD,
            SAPNICCompTD = this.SAPNICCompTD,
            SAPWks = this.SAPWks,
            EndOfTaxYear = this.EndOfTaxYear,
            HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer,
            WidowOrphans = this.WidowOrphans,
            TotalBiKPaymentTD = this.TotalBiKPaymentTD,
            TotalTaxableBiKPaymentTD = this.TotalTaxableBiKPaymentTD,
            TotalNiableBiKPaymentTD = this.TotalNiableBiKPaymentTD,
            DRPaidTD = this.DRPaidTD,
            DRNiablePaidTD = this.DRNiablePaidTD,
            #endregion

            #region Car Details

            CarRegn = this.CarRegn,
            CarModel = this.CarModel,
            EngineCC = this.EngineCC,
            ListPrice = this.ListPrice,
            Accessory = this.Accessory,
            ClassicPrice = this.ClassicPrice,
            ActualMiles = this.ActualMiles,
            FirstRegnDate = this.FirstRegnDate,
            FirstUsedDate = this.FirstUsedDate,
            LastUsedDate = this.LastUsedDate,
            UnavailableDays = this.UnavailableDays,
            Capital = this.Capital,
            ReimbtCar = this.ReimbtCar,
            ReimbtFuel = this.ReimbtFuel,
            FuelCompanyProvdFlag = this.FuelCompanyProvdFlag,
            DieselFlag = this.DieselFlag,
            ElectRotaryFlag = this.ElectRotaryFlag,
            ConcurrentNo = this.ConcurrentNo,
            OverrideStatus = this.OverrideStatus,
            CarStandardCharge = this.CarStandardCharge,
            CarRevisedCharge = this.CarRevisedCharge,
            FuelStandardCharge = this.FuelStandardCharge,
            FuelRevisedCharge = this.FuelRevisedCharge,
            ConcurrentFlag = this.ConcurrentFlag,
            FirstCarFlag = this.FirstCarFlag,
            CarClass1ANI = this.CarClass1ANI,
            FuelClass1ANI = this.FuelClass1ANI,
            UnavailableDaysStart = this.UnavailableDaysStart,
            UnavailableDaysEnd = this.UnavailableDaysEnd,
            P46CarRequired = this.P46CarRequired,
            IsCarEndDateSet = this.IsCarEndDateSet,
            TypeFuelOrPower = this.TypeFuelOrPower,
            CO2Emissions = this.CO2Emissions,
            NoAppCO2Emissions = this.NoAppCO2Emissions,
            UnavailableDaysFuel = this.UnavailableDaysFuel,
            ViewInP46CarMailbox = this.ViewInP46CarMailbox,
            NumberOfSubmissions = this.NumberOfSubmissions,
            DateFuelWithdrawn = this.DateFuelWithdrawn,
            FuelReinstated = this.FuelReinstated,
            P46CarStatement1 = this.P46CarStatement1,
            P46CarStatement2 = this.P46CarStatement2,
            P46CarStatement3 = this.P46CarStatement3,
            P46CarStatement4 = this.P46CarStatement4,
            P46CarStatement5 = this.P46CarStatement5,
            P46CarReplacedCarInstance = this.P46CarReplacedCarInstance,
            P46CarReplacedCarMakeModel = this.P46CarReplacedCarMakeModel,
            P46CarReplacedCarEngineCC = this.P46CarReplacedCarEngineCC,
            PrivateUsePayFrequency = this.PrivateUsePayFrequency,
            EmployeeMadeGoodFuelCosts = this.EmployeeMadeGoodFuelCosts,
            P46CarReplacedRegn = this.P46CarReplacedRegn,
            FuelCompanyProvdDate = this.FuelCompanyProvdDate,
            ChangedFlag = this.ChangedFlag,
            CashForegoneCar = this.CashForegoneCar,
            CashForegoneFuel = this.CashForegoneFuel,
            PayrolledCar = this.PayrolledCar,
            CurrentYearCarBenefit = this.CurrentYearCarBenefit,
            CurrentYearFuelBenefit = this.CurrentYearFuelBenefit,
            CarEndDate = this.CarEndDate,
            CarEndDateNA = this.CarEndDateNA,
            PayAllPrivateFuel = this.PayAllPrivateFuel,
            TypeOfFuelProvided = this.TypeOfFuelProvided,
            CO2Text = this.CO2Text,
            MileageDate = this.MileageDate,
            MileageInstance = this.MileageInstance,
            NoOfMiles = this.NoOfMiles,
            Narrative = this.Narrative,
            #endregion

            #region Pay Deck

            SalarySacrificeTD = this.SalarySacrificeTD,
            UserID = this.UserID,
            #endregion

            #region Tax Deck2

            AccomodationStatus = this.AccomodationStatus,
            EEACitizen = this.EEACitizen,
            Epm6Scheme = this.Epm6Scheme,
            RecentlyBereaved = this.RecentlyBereaved,
            AnnualPension = this.AnnualPension,
            ForeignTaxCreditTD = this.ForeignTaxCreditTD,
            AdjustedTaxPaidTD = this.AdjustedTaxPaidTD,
            NetOfForeignTax = this.NetOfForeignTax
            #endregion
        };

        #endregion
        #region IDomainEntity	-	comparison methods

        /// <summary>
        /// Combines the data properties into one int through Entity.Hash, passing the running value
        /// by ref so each call can fold in one more value. UID and Parent are not included, so two
        /// entities with equal data but different identifiers can produce the same hash. The result
        /// depends on mutable properties, so changing one after the entity is placed in a
        /// hash-based collection can leave it filed under the old hash. A property added here has
        /// to be added to Clone as well to keep the two in step.
        /// </summary>
        public override int GetHashCode()
        {
            // Seed passed into the first Entity.Hash call.
            int hash = 37;

            // The calls follow the declaration order of the regions, from Calculation Parameters
            // through Tax Deck2.
            Entity.Hash(ref hash, this.PaymentMethod);
            Entity.Hash(ref hash, this.PaymentPeriod);
            Entity.Hash(ref hash, this.ManualNICFlag);
            Entity.Hash(ref hash, this.ManualSSPFlag);
            Entity.Hash(ref hash, this.LastProcessedDate);
            Entity.Hash(ref hash, this.LastPostingNLDate);
            Entity.Hash(ref hash, this.FinalPayDateFlag);
            Entity.Hash(ref hash, this.WaitDays);
            Entity.Hash(ref hash, this.SSPBand);
            Entity.Hash(ref hash, this.SSPTransFlag);
            Entity.Hash(ref hash, this.SSPExclFlag);
            Entity.Hash(ref hash, this.StartPIWDate);
            Entity.Hash(ref hash, this.EndPIWDate);
            Entity.Hash(ref hash, this.TaxCode);
            Entity.Hash(ref hash, this.Wk1BasisFlag);
            // Strings such as NICat go through the same Entity.Hash call as the nullable numbers,
            // dates and bools around them.
            Entity.Hash(ref hash, this.NICat);
            Entity.Hash(ref hash, this.LastCalculatedDate);
            Entity.Hash(ref hash, this.SLRFromDate);
            Entity.Hash(ref hash, this.SLRToDate);
            Entity.Hash(ref hash, this.SLRPriority);
            Entity.Hash(ref hash, this.SLRProtEarnings);
            Entity.Hash(ref hash, this.PGLRFromDate);
            Entity.Hash(ref hash, this.PGLRToDate);
            Entity.Hash(ref hash, this.PGLRPriority);
            Entity.Hash(ref hash, this.PGLRProtEarnings);
            Entity.Hash(ref hash, this.Sensitivity);
            Entity.Hash(ref hash, this.PayslipComment);
            Entity.Hash(ref hash, this.PayByNet);
            Entity.Hash(ref hash, this.PensionableSalary);
            Entity.Hash(ref hash, this.PensSalEffectiveDate);
            Entity.Hash(ref hash, this.LastNICatForm);
            Entity.Hash(ref hash, this.LastWeekAveCalc);
            Entity.Hash(ref hash, this.BasicSalary);
            Entity.Hash(ref hash, this.SalaryEvery);
            Entity.Hash(ref hash, this.ManualPension);
            Entity.Hash(ref hash, this.SspAverage8WeeksPay);
            Entity.Hash(ref hash, this.InitialForm);
            Entity.Hash(ref hash, this.P46Statements);
            Entity.Hash(ref hash, this.PreviousTaxDistrict);
            Entity.Hash(ref hash, this.PreviousTaxRef);
            Entity.Hash(ref hash, this.TCIssueNumber);
            Entity.Hash(ref hash, this.ViewInP45StarterMailbox);
            Entity.Hash(ref hash, this.ViewInP45LeaverMailbox);
            Entity.Hash(ref hash, this.ViewInP46Mailbox);
            Entity.Hash(ref hash, this.DateLeftPrevEmployment);
            Entity.Hash(ref hash, this.TaxCodePrevEmployment);
            Entity.Hash(ref hash, this.Wk1BasisFlagPrevEmployment);
            Entity.Hash(ref hash, this.UseManualSSPAverage);
            Entity.Hash(ref hash, this.P46StatementD);
            Entity.Hash(ref hash, this.ContractedHours);
            Entity.Hash(ref hash, this.ContractedHoursFrequency);
            Entity.Hash(ref hash, this.Surname);
            Entity.Hash(ref hash, this.Forename);
            Entity.Hash(ref hash, this.Title);
            Entity.Hash(ref hash, this.TitleAndName);
            Entity.Hash(ref hash, this.Initials);
            Entity.Hash(ref hash, this.Address1);
            Entity.Hash(ref hash, this.Address2);
            Entity.Hash(ref hash, this.Address3);
            Entity.Hash(ref hash, this.Address4);
            Entity.Hash(ref hash, this.Address5);
            Entity.Hash(ref hash, this.Postcode);
            Entity.Hash(ref hash, this.CountryCode);
            Entity.Hash(ref hash, this.EmailAddress);
            Entity.Hash(ref hash, this.Telephone);
            Entity.Hash(ref hash, this.Gender);
            Entity.Hash(ref hash, this.MaritalStatus);
            Entity.Hash(ref hash, this.DateOfBirth);
            Entity.Hash(ref hash, this.NINumber);
            Entity.Hash(ref hash, this.OnHoldFlag);
            Entity.Hash(ref hash, this.WorksNumber);
            Entity.Hash(ref hash, this.Contact);
            Entity.Hash(ref hash, this.Relationship);
            Entity.Hash(ref hash, this.ContactTel);
            Entity.Hash(ref hash, this.DepartmentReference);
            Entity.Hash(ref hash, this.DepartmentName);
            Entity.Hash(ref hash, this.CostCentreReference);
            Entity.Hash(ref hash, this.CostCentreName);
            Entity.Hash(ref hash, this.WorkStartDate);
            Entity.Hash(ref hash, this.WorkEndDate);
            Entity.Hash(ref hash, this.QDPatternStartDate);
            Entity.Hash(ref hash, this.DaysHolAccruedToDate);
            Entity.Hash(ref hash, this.NoOfDaysHolAccrued);
            Entity.Hash(ref hash, this.DirectorStatus);
            Entity.Hash(ref hash, this.Analysis1);
            Entity.Hash(ref hash, this.Analysis2);
            Entity.Hash(ref hash, this.Analysis3);
            Entity.Hash(ref hash, this.DateDirshipBegan);
            Entity.Hash(ref hash, this.PayStatus);
            Entity.Hash(ref hash, this.UseAttachTables);
            Entity.Hash(ref hash, this.BriefNotes);
            Entity.Hash(ref hash, this.PatternStartDate);
            Entity.Hash(ref hash, this.Deceased);
            Entity.Hash(ref hash, this.Country);
            Entity.Hash(ref hash, this.MobileTelephone);
            Entity.Hash(ref hash, this.Disabled);
            Entity.Hash(ref hash, this.Nationality);
            Entity.Hash(ref hash, this.EthnicOrigin);
            Entity.Hash(ref hash, this.ContactAddress1);
            Entity.Hash(ref hash, this.ContactAddress2);
            Entity.Hash(ref hash, this.ContactAddress3);
            Entity.Hash(ref hash, this.ContactAddress4);
            Entity.Hash(ref hash, this.ContactAddress5);
            Entity.Hash(ref hash, this.ContactPostcode);
            Entity.Hash(ref hash, this.ContactMobile);
            Entity.Hash(ref hash, this.ContactEmail);
            // Bool members such as ContactPermissionConfirmed are folded in the same way, so
            // flipping one changes the value passed on to the next call.
            Entity.Hash(ref hash, this.ContactPermissionConfirmed);
            Entity.Hash(ref hash, this.PreviousSurname);
            Entity.Hash(ref hash, this.P45Gross);
            Entity.Hash(ref hash, this.P45Tax);
            Entity.Hash(ref hash, this.TotalGrossTD);
            Entity.Hash(ref hash, this.NICGrossTD);
            Entity.Hash(ref hash, this.TaxGrossTD);
            Entity.Hash(ref hash, this.TotalTaxTD);
            Entity.Hash(ref hash, this.StdEarnsTD);
            Entity.Hash(ref hash, this.EmployerNICTD);
            Entity.Hash(ref hash, this.EmployeeNICTD);
            Entity.Hash(ref hash, this.SSPPaidTD);
            Entity.Hash(ref hash, this.SSPWks);
            Entity.Hash(ref hash, this.SSPPaid);
            Entity.Hash(ref hash, this.SMPPaidTD);
            Entity.Hash(ref hash, this.SMPRecovdTD);
            Entity.Hash(ref hash, this.SMPNICCompTD);
            Entity.Hash(ref hash, this.SMPWks);
            Entity.Hash(ref hash, this.ShPPPaidTD);
            Entity.Hash(ref hash, this.ShPPRecovdTD);
            Entity.Hash(ref hash, this.ShPPNICCompTD);
            Entity.Hash(ref hash, this.ShPPWks);
            Entity.Hash(ref hash, this.PensnEmployeeTD);
            Entity.Hash(ref hash, this.PensnEmployerTD);
            Entity.Hash(ref hash, this.HolPayTD);
            Entity.Hash(ref hash, this.NetPayTD);
            Entity.Hash(ref hash, this.CashRndBF);
            Entity.Hash(ref hash, this.Class1ACars);
            Entity.Hash(ref hash, this.Class1AFuel);
            Entity.Hash(ref hash, this.AVCAmountTD);
            Entity.Hash(ref hash, this.PensionableTD);
            Entity.Hash(ref hash, this.QualifyingEarningsTD);
            Entity.Hash(ref hash, this.EmployerRebate);
            Entity.Hash(ref hash, this.EmployeeRebate);
            Entity.Hash(ref hash, this.NICEarnsToLEL);
            Entity.Hash(ref hash, this.NICEarnsToET);
            Entity.Hash(ref hash, this.NICEarnsToUEL);
            Entity.Hash(ref hash, this.SLRPaidTD);
            Entity.Hash(ref hash, this.PGLRPaidTD);
            Entity.Hash(ref hash, this.TaxRefundsWithheldTD);
            Entity.Hash(ref hash, this.TaxRefundsWithheldPrev);
            Entity.Hash(ref hash, this.HolidayFund);
            Entity.Hash(ref hash, this.TotLoans);
            Entity.Hash(ref hash, this.SPPPaidTD);
            Entity.Hash(ref hash, this.SPPRecovdTD);
            Entity.Hash(ref hash, this.SPPNICCompTD);
            Entity.Hash(ref hash, this.SPPWks);
            Entity.Hash(ref hash, this.SPPAWks);
            Entity.Hash(ref hash, this.SAPPaidTD);
            Entity.Hash(ref hash, this.SAPRecovdTD);
            Entity.Hash(ref hash, this.SAPNICCompTD);
            Entity.Hash(ref hash, this.SAPWks);
            // EndOfTaxYear is non-nullable, so a new entity contributes DateTime.MinValue here.
            Entity.Hash(ref hash, this.EndOfTaxYear);
            Entity.Hash(ref hash, this.HolidayFundPaidByEmployer);
            Entity.Hash(ref hash, this.WidowOrphans);
            Entity.Hash(ref hash, this.TotalBiKPaymentTD);
            Entity.Hash(ref hash, this.TotalTaxableBiKPaymentTD);
            Entity.Hash(ref hash, this.TotalNiableBiKPaymentTD);
            Entity.Hash(ref hash, this.DRPaidTD);
            Entity.Hash(ref hash, this.DRNiablePaidTD);
            Entity.Hash(ref hash, this.CarRegn);
            Entity.Hash(ref hash, this.CarModel);
            Entity.Hash(ref hash, this.EngineCC);
            Entity.Hash(ref hash, this.ListPrice);
            Entity.Hash(ref hash, this.Accessory);
            Entity.Hash(ref hash, this.ClassicPrice);
            Entity.Hash(ref hash, this.ActualMiles);
            Entity.Hash(ref hash, this.FirstRegnDate);
            Entity.Hash(ref hash, this.FirstUsedDate);
            Entity.Hash(ref hash, this.LastUsedDate);
            Entity.Hash(ref hash, this.UnavailableDays);
            Entity.Hash(ref hash, this.Capital);
            Entity.Hash(ref hash, this.ReimbtCar);
            Entity.Hash(ref hash, this.ReimbtFuel);
            Entity.Hash(ref hash, this.FuelCompanyProvdFlag);
            Entity.Hash(ref hash, this.DieselFlag);
            Entity.Hash(ref hash, this.ElectRotaryFlag);
            Entity.Hash(ref hash, this.ConcurrentNo);
            Entity.Hash(ref hash, this.OverrideStatus);
            Entity.Hash(ref hash, this.CarStandardCharge);
            Entity.Hash(ref hash, this.CarRevisedCharge);
            Entity.Hash(ref hash, this.FuelStandardCharge);
            Entity.Hash(ref hash, this.FuelRevisedCharge);
            Entity.Hash(ref hash, this.ConcurrentFlag);
            Entity.Hash(ref hash, this.FirstCarFlag);
            Entity.Hash(ref hash, this.CarClass1ANI);
            Entity.Hash(ref hash, this.FuelClass1ANI);
            Entity.Hash(ref hash, this.UnavailableDaysStart);
            Entity.Hash(ref hash, this.UnavailableDaysEnd);
            Entity.Hash(ref hash, this.P46CarRequired);
            Entity.Hash(ref hash, this.IsCarEndDateSet);
            Entity.Hash(ref hash, this.TypeFuelOrPower);
            Entity.Hash(ref hash, this.CO2Emissions);
            Entity.Hash(ref hash, this.NoAppCO2Emissions);
            Entity.Hash(ref hash, this.UnavailableDaysFuel);
            Entity.Hash(ref hash, this.ViewInP46CarMailbox);
            Entity.Hash(ref hash, this.NumberOfSubmissions);
            Entity.Hash(ref hash, this.DateFuelWithdrawn);
            Entity.Hash(ref hash, this.FuelReinstated);
            Entity.Hash(ref hash, this.P46CarStatement1);
            Entity.Hash(ref hash, this.P46CarStatement2);
            Entity.Hash(ref hash, this.P46CarStatement3);
            Entity.Hash(ref hash, this.P46CarStatement4);
            Entity.Hash(ref hash, this.P46CarStatement5);
            Entity.Hash(ref hash, this.P46CarReplacedCarInstance);
            Entity.Hash(ref hash, this.P46CarReplacedCarMakeModel);
            Entity.Hash(ref hash, this.P46CarReplacedCarEngineCC);
            Entity.Hash(ref hash, this.PrivateUsePayFrequency);
            Entity.Hash(ref hash, this.EmployeeMadeGoodFuelCosts);
            Entity.Hash(ref hash, this.P46CarReplacedRegn);
            Entity.Hash(ref hash, this.FuelCompanyProvdDate);
            Entity.Hash(ref hash, this.ChangedFlag);
            Entity.Hash(ref hash, this.CashForegoneCar);
            Entity.Hash(ref hash, this.CashForegoneFuel);
            Entity.Hash(ref hash, this.PayrolledCar);
            Entity.Hash(ref hash, this.CurrentYearCarBenefit);
            Entity.Hash(ref hash, this.CurrentYearFuelBenefit);
            Entity.Hash(ref hash, this.CarEndDate);
            Entity.Hash(ref hash, this.CarEndDateNA);
            Entity.Hash(ref hash, this.PayAllPrivateFuel);
            Entity.Hash(ref hash, this.TypeOfFuelProvided);
            Entity.Hash(ref hash, this.CO2Text);
            // MileageDate likewise contributes DateTime.MinValue until it is assigned.
            Entity.Hash(ref hash, this.MileageDate);
            Entity.Hash(ref hash, this.MileageInstance);
            Entity.Hash(ref hash, this.NoOfMiles);
            Entity.Hash(ref hash, this.Narrative);
            Entity.Hash(ref hash, this.SalarySacrificeTD);
            Entity.Hash(ref hash, this.UserID);
            Entity.Hash(ref hash, this.AccomodationStatus);
            Entity.Hash(ref hash, this.EEACitizen);
            Entity.Hash(ref hash, this.Epm6Scheme);
            Entity.Hash(ref hash, this.RecentlyBereaved);
            Entity.Hash(ref hash, this.AnnualPension);
            Entity.Hash(ref hash, this.ForeignTaxCreditTD);
            Entity.Hash(ref hash, this.AdjustedTaxPaidTD);
            Entity.Hash(ref hash, this.NetOfForeignTax);
            // Returns the running value left by the last Entity.Hash call, the one for
            // NetOfForeignTax.
            return hash;
        }
        #endregion
    }
}
