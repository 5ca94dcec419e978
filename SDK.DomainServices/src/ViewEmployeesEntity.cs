/*
 * Holds one employee record as a flat set of nullable properties tagged with AccessColumnSource
 * attributes whose text matches the property names; the class itself carries
 * AccessTableSource("view_employees"). The constructor seeds many numeric properties with zero and
 * two frequency strings with "Month", so a new instance starts from those values rather than from
 * null. Validate checks the UID itself and then streams whatever EntityValidator.Validate yields
 * for the same instance. Clone and GetHashCode walk the same property list: Clone copies the
 * values into a fresh instance, and GetHashCode threads one running int through Entity.Hash for
 * each value. Neither of them reads or copies the uid or parent identifier fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// The class-level attribute names "view_employees". MetadataType, from DataAnnotations, points
    /// at ViewEmployeesEntityMetadata as the type to read extra annotations from, so attributes
    /// declared there are added to the ones written on the properties here.
    /// </summary>
    [AccessTableSource("view_employees")]
    [MetadataType(typeof(ViewEmployeesEntityMetadata))]
    public class ViewEmployeesEntity : IDomainEntity, ICloneable
    {
        #region Identifier 

        /// <summary>
        /// Backing field for UID, typed as the concrete ViewEmployeesIdentifier rather than the
        /// interface. The field initializer runs for each new object, including the one Clone
        /// builds, so every instance starts with its own identifier object and never shares one
        /// with its source.
        /// </summary>
        private ViewEmployeesIdentifier uid = new ViewEmployeesIdentifier();

        /// <summary>
        /// Exposes the identifier through the IIdentifier interface, while storage stays on the
        /// concrete type. Callers reading UID get whatever the field holds, which is the
        /// initializer's object unless the setter has replaced it.
        /// </summary>
        public virtual IIdentifier UID
            {
            get { return uid; }
            // The explicit cast throws InvalidCastException when handed an IIdentifier whose
            // runtime type is not ViewEmployeesIdentifier or a type derived from it. A null value
            // passes the cast unchanged and leaves uid null, which is the case Validate reports
            // on.
            set { uid = (ViewEmployeesIdentifier) value; }
            }

        #endregion Identifier 

        #region Parent Identifier 

        /// <summary>
        /// Backing field for Parent, created by its initializer as a new CompanyIdentifier for each
        /// instance. Neither Clone nor GetHashCode reads it, so a cloned entity gets a fresh parent
        /// object from this initializer instead of a copy.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Exposes the parent identifier through IParentIdentifier; the stored object is the
        /// concrete CompanyIdentifier, matching what ParentIdentityType reports.
        /// </summary>
        public virtual IParentIdentifier Parent
            {
            // Returns the field as stored; it is handed out by reference, so a caller that changes
            // the returned object changes this entity's parent identifier.
            get { return parent; }

            set
                {
                if (uid == null)
                    {
                    uid = new ViewEmployeesIdentifier();
                    }
                }
            }

        /// <summary>
        /// Constant true: the answer does not depend on the contents of the parent field or on
        /// whether a setter has been called.
        /// </summary>
        public virtual bool HasParent
            {
            get { return true; }
            }

        /// <summary>
        /// Reports the concrete type the uid field holds, so code working through IDomainEntity can
        /// learn the identifier class without reading UID or casting it.
        /// </summary>
        public virtual Type IdentityType
            {
            get { return typeof (ViewEmployeesIdentifier); }
            }

        /// <summary>
        /// Reports the concrete type of the parent field, pairing with IdentityType so callers can
        /// pick both identifier classes from the entity type alone.
        /// </summary>
        public virtual Type ParentIdentityType
            {
            get { return typeof (CompanyIdentifier); }
            }

        #endregion Parent Identifier 

        #region Validator

        /// <summary>
        /// Written as an iterator, so nothing runs until the caller enumerates the result; a caller
        /// that never enumerates it performs no checks at all, and enumerating twice repeats both
        /// the UID check and the call into EntityValidator.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
            {
            // Reads the virtual UID property rather than the uid field, so a derived type that
            // overrides UID changes what this check sees.
            if (UID == null)
                {
                // The result carries the message, the member name "UID", the current UID value and
                // the Parent object. Because this branch is reached only when UID is null, the
                // value argument here is always null.
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
                }

            // Runs whether or not the UID check failed, so a caller can receive the UID result
            // followed by the validator's own results in one sequence. Each result is passed on as
            // soon as EntityValidator yields it, keeping the deferred behaviour of the whole
            // method.
            foreach (var result in EntityValidator.Validate(this, validationContext))
                {
                yield return result;
                }
            }

        #endregion Validator

        /// <summary>
        /// Sets starting values through the virtual setters. Properties not named here keep their
        /// language defaults: null for strings and nullable numbers or dates, and DateTime.MinValue
        /// for the non-nullable EndOfTaxYear. For example, on a new instance BasicSalary is 0 and
        /// SalaryEvery is "Month", while SMPWks is null.
        /// </summary>
        public ViewEmployeesEntity()
        {
// From here the numeric nullable properties are set to zero, so arithmetic on them after
// construction does not meet a null. Several numeric properties are left out of this list, among
// them SMPWks, SPPWks, SPPAWks, SAPWks, NICEarnsToUAP, NICEarnsToUAPAsEE, EmployeeAPCAmountTD,
// EmployerAPCAmountTD, QualifyingEarningsTD, WidowOrphans, EmployerCostTD, SalarySacrificeTD,
// SalarySacrificeDeductionAmountTD and AnnualPension, and they stay null until assigned.
NoOfDaysHolAccrued = 0;
// Short and int nullable properties such as DirectorStatus, Sensitivity and PayStatus are seeded
// with zero by the same implicit conversion from the int literal.
DirectorStatus = 0;
Sensitivity = 0;
PayStatus = 0;
HolReference = 0;
HolDaysBF = 0;
HolDaysTaken = 0;
HolDaysRemain = 0;
HolDaysBooked = 0;
WaitDays = 0;
SSPBand = 0;
SLRPriority = 0;
SLRProtEarnings = 0;
HolidayFundToAccrue = 0;
EmployeeEntitlement = 0;
EmployeeEntitlementToDate = 0;
PensionableSalary = 0;
LastNICatForm = 0;
LastWeekAveCalc = 0;
BasicSalary = 0;
// BasicSalary and SalaryEvery are seeded together, so a new instance describes a zero salary paid
// per "Month" rather than a salary with no stated frequency.
SalaryEvery = @"Month";
SspAverage8WeeksPay = 0;
InitialForm = 0;
P46Statements = 0;
HolHoursBF = 0;
HolHoursTaken = 0;
HolHoursRemain = 0;
HolHoursBooked = 0;
ManualHolidayEntitlement = 0;
ManualEmployeeEntitlement = 0;
ContractedHours = 0;
// ContractedHoursFrequency gets the same "Month" text as SalaryEvery, pairing with ContractedHours
// being seeded to zero just above.
ContractedHoursFrequency = @"Month";
HolDaysCF = 0;
HolHoursCF = 0;
HolDaysBookedThisPayPeriod = 0;
HolHoursBookedThisPayPeriod = 0;
EmpPeriodDuration = 0;
// P45Gross and P45Tax start at zero, and the long run of names that follows does the same for the
// running totals.
P45Gross = 0;
P45Tax = 0;
TaxCreditsTD = 0;
TotalGrossTD = 0;
NICGrossTD = 0;
TaxGrossTD = 0;
TotalTaxTD = 0;
StdEarnsTD = 0;
EmployerNICTD = 0;
EmployeeNICTD = 0;
SSPPaidTD = 0;
SSPWks = 0;
SSPPaid = 0;
SMPPaidTD = 0;
SMPRecovdTD = 0;
SMPNICCompTD = 0;
PensnEmployeeTD = 0;
PensnEmployerTD = 0;
HolPayTD = 0;
NetPayTD = 0;
CashRndBF = 0;
Class1ACars = 0;
Class1AFuel = 0;
AVCAmountTD = 0;
PensionableTD = 0;
EmployerRebate = 0;
EmployeeRebate = 0;
NICEarnsToLEL = 0;
NICEarnsToET = 0;
NICEarnsToUEL = 0;
SLRPaidTD = 0;
TaxRefundsWithheldTD = 0;
TaxRefundsWithheldPrev = 0;
HolidayFund = 0;
// The director figures come in five blocks of six doubles, for Cur, Prv1, Prv2, Prv3 and AsEE;
// each block is seeded to zero in the same order the properties are declared.
DirGrossCur = 0;
DirEarnsCur = 0;
DirEENICCur = 0;
DirERNICCur = 0;
DirERRebateCur = 0;
DirEERebateCur = 0;
DirGrossPrv1 = 0;
DirEarnsPrv1 = 0;
DirEENICPrv1 = 0;
DirERNICPrv1 = 0;
DirERRebatePrv1 = 0;
DirEERebatePrv1 = 0;
DirGrossPrv2 = 0;
DirEarnsPrv2 = 0;
DirEENICPrv2 = 0;
DirERNICPrv2 = 0;
DirERRebatePrv2 = 0;
DirEERebatePrv2 = 0;
DirGrossPrv3 = 0;
DirEarnsPrv3 = 0;
DirEENICPrv3 = 0;
DirERNICPrv3 = 0;
DirERRebatePrv3 = 0;
DirEERebatePrv3 = 0;
DirGrossAsEE = 0;
DirEarnsAsEE = 0;
DirEENICAsEE = 0;
DirERNICAsEE = 0;
DirERRebateAsEE = 0;
DirEERebateAsEE = 0;
NICEarnsToLELAsEE = 0;
NICEarnsToETAsEE = 0;
NICEarnsToUELAsEE = 0;
// TotLoans and the SPP, SAP and HolidayFundPaidByEmployer totals start at zero, while SPPWks,
// SPPAWks and SAPWks are not in this list and stay null.
TotLoans = 0;
SPPPaidTD = 0;
SPPRecovdTD = 0;
SPPNICCompTD = 0;
SAPPaidTD = 0;
SAPRecovdTD = 0;
SAPNICCompTD = 0;
HolidayFundPaidByEmployer = 0;
// UserID is the one identifier-like integer seeded here; it starts at zero rather than null.
UserID = 0;
// These three bool properties are not nullable, so false is already their default; setting them
// repeats that value and leaves no way to hold an unknown state.
EEACitizen = false;
Epm6Scheme = false;
RecentlyBereaved = false;
        }

        /// <summary>
        /// The name and address strings have no seed in the constructor, so each starts null on a
        /// new instance and is copied or hashed as null until assigned.
        /// </summary>
        [AccessColumnSource("Surname")]
        public virtual string Surname { get; set; }

        [AccessColumnSource("Forename")]
        public virtual string Forename { get; set; }

        [AccessColumnSource("Title")]
        public virtual string Title { get; set; }

        /// <summary>
        /// StringLength from DataAnnotations is given a minimum length of one here; the same
        /// attribute appears only on a few string properties, such as CountryCode, Country, NICat,
        /// DirNICatCurrent, the department and cost centre names and references, and
        /// InitialFormText.
        /// </summary>
        [AccessColumnSource("TitleAndName")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string TitleAndName { get; set; }

        [AccessColumnSource("Initials")]
        public virtual string Initials { get; set; }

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
        /// Carries the same StringLength minimum of one as TitleAndName, while the neighbouring
        /// address lines carry no length attribute.
        /// </summary>
        [AccessColumnSource("CountryCode")]
        [StringLength(-1, MinimumLength=1)]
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
        /// Nullable so a record with no date can be held; it starts null, Clone copies the value,
        /// and GetHashCode passes the nullable value to Entity.Hash as it is.
        /// </summary>
        [AccessColumnSource("DateOfBirth")]
        public virtual DateTime? DateOfBirth { get; set; }

        [AccessColumnSource("NINumber")]
        public virtual string NINumber { get; set; }

        [AccessColumnSource("WorksNumber")]
        public virtual string WorksNumber { get; set; }

        [AccessColumnSource("Contact")]
        public virtual string Contact { get; set; }

        [AccessColumnSource("Relationship")]
        public virtual string Relationship { get; set; }

        [AccessColumnSource("ContactTel")]
        public virtual string ContactTel { get; set; }

        /// <summary>
        /// WorkStartDate and WorkEndDate are independent nullable dates; nothing in this class
        /// checks their order or that one is set when the other is.
        /// </summary>
        [AccessColumnSource("WorkStartDate")]
        public virtual DateTime? WorkStartDate { get; set; }

        [AccessColumnSource("WorkEndDate")]
        public virtual DateTime? WorkEndDate { get; set; }

        /// <summary>
        /// Like the other nullable DateTime properties, it has no constructor seed and stays null
        /// on a new instance.
        /// </summary>
        [AccessColumnSource("LastProcessedDate")]
        public virtual DateTime? LastProcessedDate { get; set; }

        [AccessColumnSource("QDPatternStartDate")]
        public virtual DateTime? QDPatternStartDate { get; set; }

        [AccessColumnSource("DaysHolAccruedToDate")]
        public virtual DateTime? DaysHolAccruedToDate { get; set; }

        /// <summary>
        /// Seeded to zero by the constructor, unlike DaysHolAccruedToDate just above, which stays
        /// null; so a new instance has a count but no date for it.
        /// </summary>
        [AccessColumnSource("NoOfDaysHolAccrued")]
        public virtual double? NoOfDaysHolAccrued { get; set; }

        /// <summary>
        /// A nullable short; the constructor's zero is converted from the int literal, and any
        /// value within the short range can be stored.
        /// </summary>
        [AccessColumnSource("DirectorStatus")]
        public virtual short? DirectorStatus { get; set; }

        [AccessColumnSource("Sensitivity")]
        public virtual short? Sensitivity { get; set; }

        /// <summary>
        /// The three analysis strings have no seed or attribute and start null.
        /// </summary>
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

        /// <summary>
        /// A nullable int with no constructor seed, so it starts null rather than zero; the same
        /// holds for the other int flags such as Disabled, ManualNICFlag and ManualSSPFlag.
        /// </summary>
        [AccessColumnSource("UseAttachTables")]
        public virtual int? UseAttachTables { get; set; }

        [AccessColumnSource("BriefNotes")]
        public virtual string BriefNotes { get; set; }

        [AccessColumnSource("PatternStartDate")]
        public virtual DateTime? PatternStartDate { get; set; }

        [AccessColumnSource("Deceased")]
        public virtual string Deceased { get; set; }

        /// <summary>
        /// Country carries the same minimum-length attribute as CountryCode; the two are separate
        /// strings and nothing here keeps them consistent.
        /// </summary>
        [AccessColumnSource("Country")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string Country { get; set; }

        [AccessColumnSource("MobileTelephone")]
        public virtual string MobileTelephone { get; set; }

        /// <summary>
        /// Stored as a nullable int, not a bool, so it starts null rather than false.
        /// </summary>
        [AccessColumnSource("Disabled")]
        public virtual int? Disabled { get; set; }

        [AccessColumnSource("Nationality")]
        public virtual string Nationality { get; set; }

        [AccessColumnSource("EthnicOrigin")]
        public virtual string EthnicOrigin { get; set; }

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

        [AccessColumnSource("PreviousSurname")]
        public virtual string PreviousSurname { get; set; }

        [AccessColumnSource("PassportNumber")]
        public virtual string PassportNumber { get; set; }

        /// <summary>
        /// PaymentMethod and PaymentPeriod are free strings with no seed, unlike SalaryEvery, which
        /// the constructor sets to "Month".
        /// </summary>
        [AccessColumnSource("PaymentMethod")]
        public virtual string PaymentMethod { get; set; }

        [AccessColumnSource("PaymentPeriod")]
        public virtual string PaymentPeriod { get; set; }

        [AccessColumnSource("ManualNICFlag")]
        public virtual int? ManualNICFlag { get; set; }

        [AccessColumnSource("ManualSSPFlag")]
        public virtual int? ManualSSPFlag { get; set; }

        /// <summary>
        /// The holiday day counts that follow, HolDaysBF through HolDaysBooked, are nullable
        /// doubles seeded to zero, so fractional days can be stored.
        /// </summary>
        [AccessColumnSource("HolReference")]
        public virtual short? HolReference { get; set; }

        [AccessColumnSource("HolDaysBF")]
        public virtual double? HolDaysBF { get; set; }

        [AccessColumnSource("HolDaysTaken")]
        public virtual double? HolDaysTaken { get; set; }

        [AccessColumnSource("HolDaysRemain")]
        public virtual double? HolDaysRemain { get; set; }

        [AccessColumnSource("HolDaysBooked")]
        public virtual double? HolDaysBooked { get; set; }

        [AccessColumnSource("LastPostingNLDate")]
        public virtual DateTime? LastPostingNLDate { get; set; }

        [AccessColumnSource("FinalPayDateFlag")]
        public virtual int? FinalPayDateFlag { get; set; }

        /// <summary>
        /// WaitDays and SSPBand are nullable shorts seeded to zero, while the neighbouring
        /// SSPTransFlag and SSPExclFlag int flags stay null.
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
        /// TaxCode is a plain string with no seed or length attribute, so a new instance has a null
        /// tax code.
        /// </summary>
        [AccessColumnSource("TaxCode")]
        public virtual string TaxCode { get; set; }

        [AccessColumnSource("Wk1BasisFlag")]
        public virtual int? Wk1BasisFlag { get; set; }

        /// <summary>
        /// NICat carries the minimum-length attribute, while NICont beside it is a nullable int
        /// with no seed.
        /// </summary>
        [AccessColumnSource("NICat")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string NICat { get; set; }

        [AccessColumnSource("NICont")]
        public virtual int? NICont { get; set; }

        [AccessColumnSource("SLRFromDate")]
        public virtual DateTime? SLRFromDate { get; set; }

        [AccessColumnSource("SLRToDate")]
        public virtual DateTime? SLRToDate { get; set; }

        [AccessColumnSource("SLRPriority")]
        public virtual short? SLRPriority { get; set; }

        /// <summary>
        /// SLRProtEarnings and the entitlement values that follow are nullable doubles seeded to
        /// zero.
        /// </summary>
        [AccessColumnSource("SLRProtEarnings")]
        public virtual double? SLRProtEarnings { get; set; }

        [AccessColumnSource("HolidayFundToAccrue")]
        public virtual double? HolidayFundToAccrue { get; set; }

        [AccessColumnSource("EmployeeEntitlement")]
        public virtual double? EmployeeEntitlement { get; set; }

        [AccessColumnSource("EmployeeEntitlementToDate")]
        public virtual double? EmployeeEntitlementToDate { get; set; }

        [AccessColumnSource("PayslipComment")]
        public virtual string PayslipComment { get; set; }

        [AccessColumnSource("PayByNet")]
        public virtual int? PayByNet { get; set; }

        /// <summary>
        /// Seeded to zero, while PensSalEffectiveDate beside it starts null.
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
        /// Seeded to zero, paired with SalaryEvery, which starts as "Month".
        /// </summary>
        [AccessColumnSource("BasicSalary")]
        public virtual double? BasicSalary { get; set; }

        [AccessColumnSource("SalaryEvery")]
        public virtual string SalaryEvery { get; set; }

        [AccessColumnSource("ManualPension")]
        public virtual int? ManualPension { get; set; }

        /// <summary>
        /// Seeded to zero, while the UseManualSSPAverage flag declared further down starts null.
        /// </summary>
        [AccessColumnSource("SspAverage8WeeksPay")]
        public virtual double? SspAverage8WeeksPay { get; set; }

        /// <summary>
        /// InitialForm is a nullable short seeded to zero; the separate InitialFormText string at
        /// the end of the class starts null.
        /// </summary>
        [AccessColumnSource("InitialForm")]
        public virtual short? InitialForm { get; set; }

        [AccessColumnSource("P46Statements")]
        public virtual short? P46Statements { get; set; }

        [AccessColumnSource("PreviousTaxDistrict")]
        public virtual string PreviousTaxDistrict { get; set; }

        [AccessColumnSource("PreviousTaxRef")]
        public virtual string PreviousTaxRef { get; set; }

        /// <summary>
        /// The holiday hour counts mirror the day counts above: nullable doubles seeded to zero.
        /// </summary>
        [AccessColumnSource("HolHoursBF")]
        public virtual double? HolHoursBF { get; set; }

        [AccessColumnSource("HolHoursTaken")]
        public virtual double? HolHoursTaken { get; set; }

        [AccessColumnSource("HolHoursRemain")]
        public virtual double? HolHoursRemain { get; set; }

        [AccessColumnSource("HolHoursBooked")]
        public virtual double? HolHoursBooked { get; set; }

        [AccessColumnSource("DateLeftPrevEmployment")]
        public virtual DateTime? DateLeftPrevEmployment { get; set; }

        /// <summary>
        /// Kept apart from TaxCode and Wk1BasisFlag; these previous-employment values start null
        /// and nothing here copies between the two sets.
        /// </summary>
        [AccessColumnSource("TaxCodePrevEmployment")]
        public virtual string TaxCodePrevEmployment { get; set; }

        [AccessColumnSource("Wk1BasisFlagPrevEmployment")]
        public virtual int? Wk1BasisFlagPrevEmployment { get; set; }

        [AccessColumnSource("UseManualSSPAverage")]
        public virtual int? UseManualSSPAverage { get; set; }

        [AccessColumnSource("P46StatementD")]
        public virtual int? P46StatementD { get; set; }

        /// <summary>
        /// UseManualHolEntitlement starts null, while the ManualHolidayEntitlement and
        /// ManualEmployeeEntitlement amounts that follow start at zero.
        /// </summary>
        [AccessColumnSource("UseManualHolEntitlement")]
        public virtual int? UseManualHolEntitlement { get; set; }

        [AccessColumnSource("ManualHolidayEntitlement")]
        public virtual double? ManualHolidayEntitlement { get; set; }

        [AccessColumnSource("ManualEmployeeEntitlement")]
        public virtual double? ManualEmployeeEntitlement { get; set; }

        /// <summary>
        /// Seeded to zero and read together with ContractedHoursFrequency, which starts as "Month".
        /// </summary>
        [AccessColumnSource("ContractedHours")]
        public virtual double? ContractedHours { get; set; }

        [AccessColumnSource("ContractedHoursFrequency")]
        public virtual string ContractedHoursFrequency { get; set; }

        [AccessColumnSource("DateJoinedScheme")]
        public virtual DateTime? DateJoinedScheme { get; set; }

        [AccessColumnSource("HolYearStartDate")]
        public virtual DateTime? HolYearStartDate { get; set; }

        /// <summary>
        /// HolDaysCF and HolHoursCF, and the per-pay-period booked values after them, are nullable
        /// doubles seeded to zero.
        /// </summary>
        [AccessColumnSource("HolDaysCF")]
        public virtual double? HolDaysCF { get; set; }

        [AccessColumnSource("HolHoursCF")]
        public virtual double? HolHoursCF { get; set; }

        [AccessColumnSource("HolDaysBookedThisPayPeriod")]
        public virtual double? HolDaysBookedThisPayPeriod { get; set; }

        [AccessColumnSource("HolHoursBookedThisPayPeriod")]
        public virtual double? HolHoursBookedThisPayPeriod { get; set; }

        /// <summary>
        /// MinimumWageChk, Apprentice and UseElectronicPayslip are nullable int flags with no seed,
        /// so they start null.
        /// </summary>
        [AccessColumnSource("MinimumWageChk")]
        public virtual int? MinimumWageChk { get; set; }

        [AccessColumnSource("Apprentice")]
        public virtual int? Apprentice { get; set; }

        [AccessColumnSource("UseElectronicPayslip")]
        public virtual int? UseElectronicPayslip { get; set; }

        [AccessColumnSource("ElectronicPaySlipAgreementDate")]
        public virtual DateTime? ElectronicPaySlipAgreementDate { get; set; }

        [AccessColumnSource("ElectronicPayslipEmailAddress")]
        public virtual string ElectronicPayslipEmailAddress { get; set; }

        /// <summary>
        /// Held as a plain string property like the others; Clone copies it and GetHashCode passes
        /// it to Entity.Hash.
        /// </summary>
        [AccessColumnSource("ElectronicPayslipPassword")]
        public virtual string ElectronicPayslipPassword { get; set; }

        /// <summary>
        /// The Statement strings carry no attribute or seed; StatementUpdateRequired among them is
        /// a nullable int and also starts null.
        /// </summary>
        [AccessColumnSource("StatementOfEmployment")]
        public virtual string StatementOfEmployment { get; set; }

        [AccessColumnSource("StatementUpdateRequired")]
        public virtual int? StatementUpdateRequired { get; set; }

        [AccessColumnSource("StatementNoticePeriod")]
        public virtual string StatementNoticePeriod { get; set; }

        [AccessColumnSource("StatementNoticeDetails")]
        public virtual string StatementNoticeDetails { get; set; }

        [AccessColumnSource("StatementEmploymentPeriod")]
        public virtual string StatementEmploymentPeriod { get; set; }

        [AccessColumnSource("StatementEmploymentDetails")]
        public virtual string StatementEmploymentDetails { get; set; }

        [AccessColumnSource("StatementSSPTerms")]
        public virtual string StatementSSPTerms { get; set; }

        [AccessColumnSource("StatementSSPDetails")]
        public virtual string StatementSSPDetails { get; set; }

        [AccessColumnSource("EmploymentUntilDate")]
        public virtual DateTime? EmploymentUntilDate { get; set; }

        /// <summary>
        /// Seeded to zero, while EmpPeriodTimeScale beside it starts null, so a new instance has a
        /// duration of zero with no time scale.
        /// </summary>
        [AccessColumnSource("EmpPeriodDuration")]
        public virtual short? EmpPeriodDuration { get; set; }

        [AccessColumnSource("EmpPeriodTimeScale")]
        public virtual string EmpPeriodTimeScale { get; set; }

        [AccessColumnSource("CurrentJobTitle")]
        public virtual string CurrentJobTitle { get; set; }

        [AccessColumnSource("EmpStatusType")]
        public virtual string EmpStatusType { get; set; }

        /// <summary>
        /// The P45 amounts and the TD totals that follow start at zero.
        /// </summary>
        [AccessColumnSource("P45Gross")]
        public virtual double? P45Gross { get; set; }

        [AccessColumnSource("P45Tax")]
        public virtual double? P45Tax { get; set; }

        [AccessColumnSource("TaxCreditsTD")]
        public virtual double? TaxCreditsTD { get; set; }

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
        /// SSPWks is seeded to zero alongside SSPPaidTD and SSPPaid.
        /// </summary>
        [AccessColumnSource("SSPWks")]
        public virtual double? SSPWks { get; set; }

        [AccessColumnSource("SSPPaid")]
        public virtual double? SSPPaid { get; set; }

        [AccessColumnSource("SMPPaidTD")]
        public virtual double? SMPPaidTD { get; set; }

        [AccessColumnSource("SMPRecovdTD")]
        public virtual double? SMPRecovdTD { get; set; }

        [AccessColumnSource("SMPNICCompTD")]
        public virtual double? SMPNICCompTD { get; set; }

        /// <summary>
        /// Not seeded by the constructor, so it stays null while SMPPaidTD, SMPRecovdTD and
        /// SMPNICCompTD start at zero.
        /// </summary>
        [AccessColumnSource("SMPWks")]
        public virtual double? SMPWks { get; set; }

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

        [AccessColumnSource("Class1ACars")]
        public virtual double? Class1ACars { get; set; }

        [AccessColumnSource("Class1AFuel")]
        public virtual double? Class1AFuel { get; set; }

        [AccessColumnSource("AVCAmountTD")]
        public virtual double? AVCAmountTD { get; set; }

        /// <summary>
        /// EmployeeAPCAmountTD and EmployerAPCAmountTD have no constructor seed and start null,
        /// unlike AVCAmountTD just above.
        /// </summary>
        [AccessColumnSource("EmployeeAPCAmountTD")]
        public virtual double? EmployeeAPCAmountTD { get; set; }

        [AccessColumnSource("EmployerAPCAmountTD")]
        public virtual double? EmployerAPCAmountTD { get; set; }

        [AccessColumnSource("PensionableTD")]
        public virtual double? PensionableTD { get; set; }

        /// <summary>
        /// Starts null, while PensionableTD just above starts at zero.
        /// </summary>
        [AccessColumnSource("QualifyingEarningsTD")]
        public virtual double? QualifyingEarningsTD { get; set; }

        [AccessColumnSource("EmployerRebate")]
        public virtual double? EmployerRebate { get; set; }

        [AccessColumnSource("EmployeeRebate")]
        public virtual double? EmployeeRebate { get; set; }

        /// <summary>
        /// NICEarnsToLEL, NICEarnsToET and NICEarnsToUEL start at zero, but NICEarnsToUAP, declared
        /// between them, has no seed and starts null.
        /// </summary>
        [AccessColumnSource("NICEarnsToLEL")]
        public virtual double? NICEarnsToLEL { get; set; }

        [AccessColumnSource("NICEarnsToET")]
        public virtual double? NICEarnsToET { get; set; }

        [AccessColumnSource("NICEarnsToUAP")]
        public virtual double? NICEarnsToUAP { get; set; }

        [AccessColumnSource("NICEarnsToUEL")]
        public virtual double? NICEarnsToUEL { get; set; }

        [AccessColumnSource("SLRPaidTD")]
        public virtual double? SLRPaidTD { get; set; }

        [AccessColumnSource("TaxRefundsWithheldTD")]
        public virtual double? TaxRefundsWithheldTD { get; set; }

        [AccessColumnSource("TaxRefundsWithheldPrev")]
        public virtual double? TaxRefundsWithheldPrev { get; set; }

        [AccessColumnSource("HolidayFund")]
        public virtual double? HolidayFund { get; set; }

        /// <summary>
        /// The one director NICat string with the minimum-length attribute; DirNICatPrv1,
        /// DirNICatPrv2 and DirNICatPrv3 have none.
        /// </summary>
        [AccessColumnSource("DirNICatCurrent")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string DirNICatCurrent { get; set; }

        /// <summary>
        /// First of a six-value block, Gross, Earns, EENIC, ERNIC, ERRebate and EERebate, repeated
        /// for Prv1, Prv2 and Prv3 and, without the NICat string, for AsEE; each double in these
        /// blocks starts at zero.
        /// </summary>
        [AccessColumnSource("DirGrossCur")]
        public virtual double? DirGrossCur { get; set; }

        [AccessColumnSource("DirEarnsCur")]
        public virtual double? DirEarnsCur { get; set; }

        [AccessColumnSource("DirEENICCur")]
        public virtual double? DirEENICCur { get; set; }

        [AccessColumnSource("DirERNICCur")]
        public virtual double? DirERNICCur { get; set; }

        [AccessColumnSource("DirERRebateCur")]
        public virtual double? DirERRebateCur { get; set; }

        [AccessColumnSource("DirEERebateCur")]
        public virtual double? DirEERebateCur { get; set; }

        /// <summary>
        /// A plain string with no length attribute and no seed, so it starts null even though the
        /// doubles in its block start at zero.
        /// </summary>
        [AccessColumnSource("DirNICatPrv1")]
        public virtual string DirNICatPrv1 { get; set; }

        [AccessColumnSource("DirGrossPrv1")]
        public virtual double? DirGrossPrv1 { get; set; }

        [AccessColumnSource("DirEarnsPrv1")]
        public virtual double? DirEarnsPrv1 { get; set; }

        [AccessColumnSource("DirEENICPrv1")]
        public virtual double? DirEENICPrv1 { get; set; }

        [AccessColumnSource("DirERNICPrv1")]
        public virtual double? DirERNICPrv1 { get; set; }

        [AccessColumnSource("DirERRebatePrv1")]
        public virtual double? DirERRebatePrv1 { get; set; }

        [AccessColumnSource("DirEERebatePrv1")]
        public virtual double? DirEERebatePrv1 { get; set; }

        [AccessColumnSource("DirNICatPrv2")]
        public virtual string DirNICatPrv2 { get; set; }

        [AccessColumnSource("DirGrossPrv2")]
        public virtual double? DirGrossPrv2 { get; set; }

        [AccessColumnSource("DirEarnsPrv2")]
        public virtual double? DirEarnsPrv2 { get; set; }

        [AccessColumnSource("DirEENICPrv2")]
        public virtual double? DirEENICPrv2 { get; set; }

        [AccessColumnSource("DirERNICPrv2")]
        public virtual double? DirERNICPrv2 { get; set; }

        [AccessColumnSource("DirERRebatePrv2")]
        public virtual double? DirERRebatePrv2 { get; set; }

        [AccessColumnSource("DirEERebatePrv2")]
        public virtual double? DirEERebatePrv2 { get; set; }

        [AccessColumnSource("DirNICatPrv3")]
        public virtual string DirNICatPrv3 { get; set; }

        [AccessColumnSource("DirGrossPrv3")]
        public virtual double? DirGrossPrv3 { get; set; }

        [AccessColumnSource("DirEarnsPrv3")]
        public virtual double? DirEarnsPrv3 { get; set; }

        [AccessColumnSource("DirEENICPrv3")]
        public virtual double? DirEENICPrv3 { get; set; }

        [AccessColumnSource("DirERNICPrv3")]
        public virtual double? DirERNICPrv3 { get; set; }

        [AccessColumnSource("DirERRebatePrv3")]
        public virtual double? DirERRebatePrv3 { get; set; }

        [AccessColumnSource("DirEERebatePrv3")]
        public virtual double? DirEERebatePrv3 { get; set; }

        /// <summary>
        /// The AsEE block has the same six doubles as the Cur and Prv blocks but no NICat string.
        /// </summary>
        [AccessColumnSource("DirGrossAsEE")]
        public virtual double? DirGrossAsEE { get; set; }

        [AccessColumnSource("DirEarnsAsEE")]
        public virtual double? DirEarnsAsEE { get; set; }

        [AccessColumnSource("DirEENICAsEE")]
        public virtual double? DirEENICAsEE { get; set; }

        [AccessColumnSource("DirERNICAsEE")]
        public virtual double? DirERNICAsEE { get; set; }

        [AccessColumnSource("DirERRebateAsEE")]
        public virtual double? DirERRebateAsEE { get; set; }

        [AccessColumnSource("DirEERebateAsEE")]
        public virtual double? DirEERebateAsEE { get; set; }

        /// <summary>
        /// NICEarnsToLELAsEE, NICEarnsToETAsEE and NICEarnsToUELAsEE start at zero;
        /// NICEarnsToUAPAsEE has no seed and starts null.
        /// </summary>
        [AccessColumnSource("NICEarnsToLELAsEE")]
        public virtual double? NICEarnsToLELAsEE { get; set; }

        [AccessColumnSource("NICEarnsToETAsEE")]
        public virtual double? NICEarnsToETAsEE { get; set; }

        [AccessColumnSource("NICEarnsToUAPAsEE")]
        public virtual double? NICEarnsToUAPAsEE { get; set; }

        [AccessColumnSource("NICEarnsToUELAsEE")]
        public virtual double? NICEarnsToUELAsEE { get; set; }

        /// <summary>
        /// A nullable int flag with no seed, so it starts null.
        /// </summary>
        [AccessColumnSource("DirHasAPP")]
        public virtual int? DirHasAPP { get; set; }

        [AccessColumnSource("TotLoans")]
        public virtual double? TotLoans { get; set; }

        [AccessColumnSource("SPPPaidTD")]
        public virtual double? SPPPaidTD { get; set; }

        [AccessColumnSource("SPPRecovdTD")]
        public virtual double? SPPRecovdTD { get; set; }

        [AccessColumnSource("SPPNICCompTD")]
        public virtual double? SPPNICCompTD { get; set; }

        /// <summary>
        /// SPPWks and SPPAWks have no seed and start null, while the SPP money totals above them
        /// start at zero.
        /// </summary>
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

        /// <summary>
        /// Starts null, while the three SAP money totals above it start at zero.
        /// </summary>
        [AccessColumnSource("SAPWks")]
        public virtual double? SAPWks { get; set; }

        /// <summary>
        /// Unlike the other dates, this one is not nullable, so a new instance holds
        /// DateTime.MinValue rather than null, and that value is what Clone copies and GetHashCode
        /// hashes until it is assigned.
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// A nullable int with no seed, so it starts null even though EndOfTaxYear always holds a
        /// date.
        /// </summary>
        [AccessColumnSource("TaxYearStart")]
        public virtual int? TaxYearStart { get; set; }

        [AccessColumnSource("HolidayFundPaidByEmployer")]
        public virtual double? HolidayFundPaidByEmployer { get; set; }

        /// <summary>
        /// WidowOrphans and EmployerCostTD have no seed and start null, unlike
        /// HolidayFundPaidByEmployer just above.
        /// </summary>
        [AccessColumnSource("WidowOrphans")]
        public virtual double? WidowOrphans { get; set; }

        [AccessColumnSource("EmployerCostTD")]
        public virtual double? EmployerCostTD { get; set; }

        /// <summary>
        /// The department and cost centre references and names each carry the minimum-length
        /// attribute.
        /// </summary>
        [AccessColumnSource("DepartmentReference")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string DepartmentReference { get; set; }

        [AccessColumnSource("DepartmentName")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string DepartmentName { get; set; }

        [AccessColumnSource("CostCentreReference")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string CostCentreReference { get; set; }

        [AccessColumnSource("CostCentreName")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string CostCentreName { get; set; }

        /// <summary>
        /// Seeded to zero by the constructor.
        /// </summary>
        [AccessColumnSource("UserID")]
        public virtual int? UserID { get; set; }

        [AccessColumnSource("EnterPaymentNotes")]
        public virtual string EnterPaymentNotes { get; set; }

        [AccessColumnSource("WelfareToWork")]
        public virtual int? WelfareToWork { get; set; }

        /// <summary>
        /// Starts null; SalarySacrificeDeductionAmountTD, declared further down, also starts null.
        /// </summary>
        [AccessColumnSource("SalarySacrificeTD")]
        public virtual double? SalarySacrificeTD { get; set; }

        [AccessColumnSource("QualifyingSchemeOptOut")]
        public virtual int? QualifyingSchemeOptOut { get; set; }

        [AccessColumnSource("OptOutDate")]
        public virtual DateTime? OptOutDate { get; set; }

        [AccessColumnSource("NonUKWorker")]
        public virtual int? NonUKWorker { get; set; }

        [AccessColumnSource("AccomodationStatus")]
        public virtual short? AccomodationStatus { get; set; }

        /// <summary>
        /// EEACitizen, Epm6Scheme and RecentlyBereaved are non-nullable bools, so they hold false
        /// until assigned and cannot be null.
        /// </summary>
        [AccessColumnSource("EEACitizen")]
        public virtual bool EEACitizen { get; set; }

        [AccessColumnSource("Epm6Scheme")]
        public virtual bool Epm6Scheme { get; set; }

        [AccessColumnSource("RecentlyBereaved")]
        public virtual bool RecentlyBereaved { get; set; }

        /// <summary>
        /// Starts null, having no constructor seed.
        /// </summary>
        [AccessColumnSource("AnnualPension")]
        public virtual double? AnnualPension { get; set; }

        [AccessColumnSource("SalarySacrificeDeductionAmountTD")]
        public virtual double? SalarySacrificeDeductionAmountTD { get; set; }

        /// <summary>
        /// PayrollID is a string with no seed; PreviousPayrollIDStatus after it is a nullable short
        /// that also starts null.
        /// </summary>
        [AccessColumnSource("PayrollID")]
        public virtual string PayrollID { get; set; }

        [AccessColumnSource("PreviousPayrollIDStatus")]
        public virtual short? PreviousPayrollIDStatus { get; set; }

        /// <summary>
        /// Carries the minimum-length attribute and starts null; it is separate from InitialForm,
        /// which starts at zero.
        /// </summary>
        [AccessColumnSource("InitialFormText")]
        [StringLength(-1, MinimumLength=1)]
        public virtual string InitialFormText { get; set; }

        #region ICloneable Members 

        /// <summary>
        /// Returns a new ViewEmployeesEntity even when called on a derived instance, typed as
        /// object as ICloneable requires. The properties hold strings, nullable value types,
        /// DateTime and bool, so copying them leaves the clone with no mutable state shared with
        /// the source: if the source's Surname is later reassigned, the clone keeps the earlier
        /// string.
        /// </summary>
        public virtual object Clone()
        {
            // The constructor runs first and seeds its defaults, then the initializer assignments
            // overwrite the listed properties with the source's values, so a null on the source
            // replaces the constructor's zero on the clone. The uid and parent fields are not
            // assigned, so the clone keeps the new identifier objects from the field initializers.
            return new ViewEmployeesEntity
            {
                Surname = Surname, 
                Forename = Forename, 
                Title = Title, 
                TitleAndName = TitleAndName, 
                Initials = Initials, 
                Address1 = Address1, 
                Address2 = Address2, 
                Address3 = Address3, 
                Address4 = Address4, 
                Address5 = Address5, 
                Postcode = Postcode, 
                CountryCode = CountryCode, 
                EmailAddress = EmailAddress, 
                Telephone = Telephone, 
                Gender = Gender, 
                MaritalStatus = MaritalStatus, 
                DateOfBirth = DateOfBirth, 
                NINumber = NINumber, 
                WorksNumber = WorksNumber, 
                Contact = Contact, 
                Relationship = Relationship, 
                ContactTel = ContactTel, 
                WorkStartDate = WorkStartDate, 
                WorkEndDate = WorkEndDate, 
                LastProcessedDate = LastProcessedDate, 
                QDPatternStartDate = QDPatternStartDate, 
                DaysHolAccruedToDate = DaysHolAccruedToDate, 
                NoOfDaysHolAccrued = NoOfDaysHolAccrued, 
                DirectorStatus = DirectorStatus, 
                Sensitivity = Sensitivity, 
                Analysis1 = Analysis1, 
                Analysis2 = Analysis2, 
                Analysis3 = Analysis3, 
                DateDirshipBegan = DateDirshipBegan, 
                PayStatus = PayStatus, 
                UseAttachTables = UseAttachTables, 
                BriefNotes = BriefNotes, 
                PatternStartDate = PatternStartDate, 
                Deceased = Deceased, 
                Country = Country, 
                MobileTelephone = MobileTelephone, 
                Disabled = Disabled, 
                Nationality = Nationality, 
                EthnicOrigin = EthnicOrigin, 
                ContactAddress1 = ContactAddress1, 
                ContactAddress2 = ContactAddress2, 
                ContactAddress3 = ContactAddress3, 
                ContactAddress4 = ContactAddress4, 
                ContactAddress5 = ContactAddress5, 
                ContactPostcode = ContactPostcode, 
                ContactMobile = ContactMobile, 
                ContactEmail = ContactEmail, 
                PreviousSurname = PreviousSurname, 
                PassportNumber = PassportNumber, 
                PaymentMethod = PaymentMethod, 
                PaymentPeriod = PaymentPeriod, 
                ManualNICFlag = ManualNICFlag, 
                ManualSSPFlag = ManualSSPFlag, 
                HolReference = HolReference, 
                HolDaysBF = HolDaysBF, 
                HolDaysTaken = HolDaysTaken, 
                HolDaysRemain = HolDaysRemain, 
                HolDaysBooked = HolDaysBooked, 
                LastPostingNLDate = LastPostingNLDate, 
                FinalPayDateFlag = FinalPayDateFlag, 
                WaitDays = WaitDays, 
                SSPBand = SSPBand, 
                SSPTransFlag = SSPTransFlag, 
                SSPExclFlag = SSPExclFlag, 
                StartPIWDate = StartPIWDate, 
                EndPIWDate = EndPIWDate, 
                TaxCode = TaxCode, 
                Wk1BasisFlag = Wk1BasisFlag, 
                NICat = NICat, 
                NICont = NICont, 
                SLRFromDate = SLRFromDate, 
                SLRToDate = SLRToDate, 
                SLRPriority = SLRPriority, 
                SLRProtEarnings = SLRProtEarnings, 
                HolidayFundToAccrue = HolidayFundToAccrue, 
                EmployeeEntitlement = EmployeeEntitlement, 
                EmployeeEntitlementToDate = EmployeeEntitlementToDate, 
                PayslipComment = PayslipComment, 
                PayByNet = PayByNet, 
                PensionableSalary = PensionableSalary, 
                PensSalEffectiveDate = PensSalEffectiveDate, 
                LastNICatForm = LastNICatForm, 
                LastWeekAveCalc = LastWeekAveCalc, 
                BasicSalary = BasicSalary, 
                SalaryEvery = SalaryEvery, 
                ManualPension = ManualPension, 
                SspAverage8WeeksPay = SspAverage8WeeksPay, 
                InitialForm = InitialForm, 
                P46Statements = P46Statements, 
                PreviousTaxDistrict = PreviousTaxDistrict, 
                PreviousTaxRef = PreviousTaxRef, 
                HolHoursBF = HolHoursBF, 
                HolHoursTaken = HolHoursTaken, 
                HolHoursRemain = HolHoursRemain, 
                HolHoursBooked = HolHoursBooked, 
                DateLeftPrevEmployment = DateLeftPrevEmployment, 
                TaxCodePrevEmployment = TaxCodePrevEmployment, 
                Wk1BasisFlagPrevEmployment = Wk1BasisFlagPrevEmployment, 
                UseManualSSPAverage = UseManualSSPAverage, 
                P46StatementD = P46StatementD, 
                UseManualHolEntitlement = UseManualHolEntitlement, 
                ManualHolidayEntitlement = ManualHolidayEntitlement, 
                ManualEmployeeEntitlement = ManualEmployeeEntitlement, 
                ContractedHours = ContractedHours, 
                ContractedHoursFrequency = ContractedHoursFrequency, 
                DateJoinedScheme = DateJoinedScheme, 
                HolYearStartDate = HolYearStartDate, 
                HolDaysCF = HolDaysCF, 
                HolHoursCF = HolHoursCF, 
                HolDaysBookedThisPayPeriod = HolDaysBookedThisPayPeriod, 
                HolHoursBookedThisPayPeriod = HolHoursBookedThisPayPeriod, 
                MinimumWageChk = MinimumWageChk, 
                Apprentice = Apprentice, 
                UseElectronicPayslip = UseElectronicPayslip, 
                ElectronicPaySlipAgreementDate = ElectronicPaySlipAgreementDate, 
                ElectronicPayslipEmailAddress = ElectronicPayslipEmailAddress, 
                ElectronicPayslipPassword = ElectronicPayslipPassword, 
                StatementOfEmployment = StatementOfEmployment, 
                StatementUpdateRequired = StatementUpdateRequired, 
                StatementNoticePeriod = StatementNoticePeriod, 
                StatementNoticeDetails = StatementNoticeDetails, 
                StatementEmploymentPeriod = StatementEmploymentPeriod, 
                StatementEmploymentDetails = StatementEmploymentDetails, 
                StatementSSPTerms = StatementSSPTerms, 
                StatementSSPDetails = StatementSSPDetails, 
                EmploymentUntilDate = EmploymentUntilDate, 
                EmpPeriodDuration = EmpPeriodDuration, 
                EmpPeriodTimeScale = EmpPeriodTimeScale, 
                CurrentJobTitle = CurrentJobTitle, 
                EmpStatusType = EmpStatusType, 
                P45Gross = P45Gross, 
                P45Tax = P45Tax, 
                TaxCreditsTD = TaxCreditsTD, 
                TotalGrossTD = TotalGrossTD, 
                NICGrossTD = NICGrossTD, 
                TaxGrossTD = TaxGrossTD, 
                TotalTaxTD = TotalTaxTD, 
                StdEarnsTD = StdEarnsTD, 
                EmployerNICTD = EmployerNICTD, 
                EmployeeNICTD = EmployeeNICTD, 
                SSPPaidTD = SSPPaidTD, 
                SSPWks = SSPWks, 
                SSPPaid = SSPPaid, 
                SMPPaidTD = SMPPaidTD, 
                SMPRecovdTD = SMPRecovdTD, 
                SMPNICCompTD = SMPNICCompTD, 
                SMPWks = SMPWks, 
                PensnEmployeeTD = PensnEmployeeTD, 
                PensnEmployerTD = PensnEmployerTD, 
                HolPayTD = HolPayTD, 
                NetPayTD = NetPayTD, 
                CashRndBF = CashRndBF, 
                Class1ACars = Class1ACars, 
                Class1AFuel = Class1AFuel, 
                AVCAmountTD = AVCAmountTD, 
                EmployeeAPCAmountTD = EmployeeAPCAmountTD, 
                EmployerAPCAmountTD = EmployerAPCAmountTD, 
                PensionableTD = PensionableTD, 
                QualifyingEarningsTD = QualifyingEarningsTD, 
                EmployerRebate = EmployerRebate, 
                EmployeeRebate = EmployeeRebate, 
                NICEarnsToLEL = NICEarnsToLEL, 
                NICEarnsToET = NICEarnsToET, 
                NICEarnsToUAP = NICEarnsToUAP, 
                NICEarnsToUEL = NICEarnsToUEL, 
                SLRPaidTD = SLRPaidTD, 
                TaxRefundsWithheldTD = TaxRefundsWithheldTD, 
                TaxRefundsWithheldPrev = TaxRefundsWithheldPrev, 
                HolidayFund = HolidayFund, 
                DirNICatCurrent = DirNICatCurrent, 
                DirGrossCur = DirGrossCur, 
                DirEarnsCur = DirEarnsCur, 
                DirEENICCur = DirEENICCur, 
                DirERNICCur = DirERNICCur, 
                DirERRebateCur = DirERRebateCur, 
                DirEERebateCur = DirEERebateCur, 
                DirNICatPrv1 = DirNICatPrv1, 
                DirGrossPrv1 = DirGrossPrv1, 
                DirEarnsPrv1 = DirEarnsPrv1, 
                DirEENICPrv1 = DirEENICPrv1, 
                DirERNICPrv1 = DirERNICPrv1, 
                DirERRebatePrv1 = DirERRebatePrv1, 
                DirEERebatePrv1 = DirEERebatePrv1, 
                DirNICatPrv2 = DirNICatPrv2, 
                DirGrossPrv2 = DirGrossPrv2, 
                DirEarnsPrv2 = DirEarnsPrv2, 
                DirEENICPrv2 = DirEENICPrv2, 
                DirERNICPrv2 = DirERNICPrv2, 
                DirERRebatePrv2 = DirERRebatePrv2, 
                DirEERebatePrv2 = DirEERebatePrv2, 
                DirNICatPrv3 = DirNICatPrv3, 
                DirGrossPrv3 = DirGrossPrv3, 
                DirEarnsPrv3 = DirEarnsPrv3, 
                DirEENICPrv3 = DirEENICPrv3, 
                DirERNICPrv3 = DirERNICPrv3, 
                DirERRebatePrv3 = DirERRebatePrv3, 
                DirEERebatePrv3 = DirEERebatePrv3, 
                DirGrossAsEE = DirGrossAsEE, 
                DirEarnsAsEE = DirEarnsAsEE, 
                DirEENICAsEE = DirEENICAsEE, 
                DirERNICAsEE = DirERNICAsEE, 
                DirERRebateAsEE = DirERRebateAsEE, 
                DirEERebateAsEE = DirEERebateAsEE, 
                NICEarnsToLELAsEE = NICEarnsToLELAsEE, 
                NICEarnsToETAsEE = NICEarnsToETAsEE, 
                NICEarnsToUAPAsEE = NICEarnsToUAPAsEE, 
                NICEarnsToUELAsEE = NICEarnsToUELAsEE, 
                DirHasAPP = DirHasAPP, 
                TotLoans = TotLoans, 
                SPPPaidTD = SPPPaidTD, 
                SPPRecovdTD = SPPRecovdTD, 
                SPPNICCompTD = SPPNICCompTD, 
                SPPWks = SPPWks, 
                SPPAWks = SPPAWks, 
                SAPPaidTD = SAPPaidTD, 
                SAPRecovdTD = SAPRecovdTD, 
                SAPNICCompTD = SAPNICCompTD, 
                SAPWks = SAPWks, 
                EndOfTaxYear = EndOfTaxYear, 
                TaxYearStart = TaxYearStart, 
                HolidayFundPaidByEmployer = HolidayFundPaidByEmployer, 
                WidowOrphans = WidowOrphans, 
                EmployerCostTD = EmployerCostTD, 
                DepartmentReference = DepartmentReference, 
                DepartmentName = DepartmentName, 
                CostCentreReference = CostCentreReference, 
                CostCentreName = CostCentreName, 
                UserID = UserID, 
                EnterPaymentNotes = EnterPaymentNotes, 
                WelfareToWork = WelfareToWork, 
                SalarySacrificeTD = SalarySacrificeTD, 
                QualifyingSchemeOptOut = QualifyingSchemeOptOut, 
                OptOutDate = OptOutDate, 
                NonUKWorker = NonUKWorker, 
                AccomodationStatus = AccomodationStatus, 
                EEACitizen = EEACitizen, 
                Epm6Scheme = Epm6Scheme, 
                RecentlyBereaved = RecentlyBereaved, 
                AnnualPension = AnnualPension, 
                SalarySacrificeDeductionAmountTD = SalarySacrificeDeductionAmountTD, 
                PayrollID = PayrollID, 
                PreviousPayrollIDStatus = PreviousPayrollIDStatus, 
                InitialFormText = InitialFormText
            };
        }

        #endregion ICloneable Members

        #region Overrides of Object

        /// <summary>
        /// Folds the listed property values into one int through Entity.Hash. UID and Parent are
        /// not included, so two instances with equal properties but different identifiers are
        /// passed the same values. The result changes whenever a listed property changes, so an
        /// instance used as a key in a hash-based collection and then modified will be looked up
        /// under a different hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Seed for the running value; with no calls at all the method would return 37.
                var hash = 37;
                // hash is passed by ref, so each call receives the value left by the previous one,
                // and the final result depends on both the values and the order in which the
                // properties are passed.
                Entity.Hash(ref hash, Surname);
                Entity.Hash(ref hash, Forename);
                Entity.Hash(ref hash, Title);
                Entity.Hash(ref hash, TitleAndName);
                Entity.Hash(ref hash, Initials);
                Entity.Hash(ref hash, Address1);
                Entity.Hash(ref hash, Address2);
                Entity.Hash(ref hash, Address3);
                Entity.Hash(ref hash, Address4);
                Entity.Hash(ref hash, Address5);
                Entity.Hash(ref hash, Postcode);
                Entity.Hash(ref hash, CountryCode);
                Entity.Hash(ref hash, EmailAddress);
                Entity.Hash(ref hash, Telephone);
                Entity.Hash(ref hash, Gender);
                Entity.Hash(ref hash, MaritalStatus);
                // The nullable date is handed over as it is, so a null DateOfBirth is passed as a
                // null value and is not turned into a default date first.
                Entity.Hash(ref hash, DateOfBirth);
                Entity.Hash(ref hash, NINumber);
                Entity.Hash(ref hash, WorksNumber);
                Entity.Hash(ref hash, Contact);
                Entity.Hash(ref hash, Relationship);
                Entity.Hash(ref hash, ContactTel);
                Entity.Hash(ref hash, WorkStartDate);
                Entity.Hash(ref hash, WorkEndDate);
                Entity.Hash(ref hash, LastProcessedDate);
                Entity.Hash(ref hash, QDPatternStartDate);
                Entity.Hash(ref hash, DaysHolAccruedToDate);
                Entity.Hash(ref hash, NoOfDaysHolAccrued);
                Entity.Hash(ref hash, DirectorStatus);
                Entity.Hash(ref hash, Sensitivity);
                Entity.Hash(ref hash, Analysis1);
                Entity.Hash(ref hash, Analysis2);
                Entity.Hash(ref hash, Analysis3);
                Entity.Hash(ref hash, DateDirshipBegan);
                Entity.Hash(ref hash, PayStatus);
                Entity.Hash(ref hash, UseAttachTables);
                Entity.Hash(ref hash, BriefNotes);
                Entity.Hash(ref hash, PatternStartDate);
                Entity.Hash(ref hash, Deceased);
                Entity.Hash(ref hash, Country);
                Entity.Hash(ref hash, MobileTelephone);
                Entity.Hash(ref hash, Disabled);
                Entity.Hash(ref hash, Nationality);
                Entity.Hash(ref hash, EthnicOrigin);
                Entity.Hash(ref hash, ContactAddress1);
                Entity.Hash(ref hash, ContactAddress2);
                Entity.Hash(ref hash, ContactAddress3);
                Entity.Hash(ref hash, ContactAddress4);
                Entity.Hash(ref hash, ContactAddress5);
                Entity.Hash(ref hash, ContactPostcode);
                Entity.Hash(ref hash, ContactMobile);
                Entity.Hash(ref hash, ContactEmail);
                Entity.Hash(ref hash, PreviousSurname);
                Entity.Hash(ref hash, PassportNumber);
                Entity.Hash(ref hash, PaymentMethod);
                Entity.Hash(ref hash, PaymentPeriod);
                Entity.Hash(ref hash, ManualNICFlag);
                Entity.Hash(ref hash, ManualSSPFlag);
                Entity.Hash(ref hash, HolReference);
                Entity.Hash(ref hash, HolDaysBF);
                Entity.Hash(ref hash, HolDaysTaken);
                Entity.Hash(ref hash, HolDaysRemain);
                Entity.Hash(ref hash, HolDaysBooked);
                Entity.Hash(ref hash, LastPostingNLDate);
                Entity.Hash(ref hash, FinalPayDateFlag);
                Entity.Hash(ref hash, WaitDays);
                Entity.Hash(ref hash, SSPBand);
                Entity.Hash(ref hash, SSPTransFlag);
                Entity.Hash(ref hash, SSPExclFlag);
                Entity.Hash(ref hash, StartPIWDate);
                Entity.Hash(ref hash, EndPIWDate);
                Entity.Hash(ref hash, TaxCode);
                Entity.Hash(ref hash, Wk1BasisFlag);
                Entity.Hash(ref hash, NICat);
                Entity.Hash(ref hash, NICont);
                Entity.Hash(ref hash, SLRFromDate);
                Entity.Hash(ref hash, SLRToDate);
                Entity.Hash(ref hash, SLRPriority);
                Entity.Hash(ref hash, SLRProtEarnings);
                Entity.Hash(ref hash, HolidayFundToAccrue);
                Entity.Hash(ref hash, EmployeeEntitlement);
                Entity.Hash(ref hash, EmployeeEntitlementToDate);
                Entity.Hash(ref hash, PayslipComment);
                Entity.Hash(ref hash, PayByNet);
                Entity.Hash(ref hash, PensionableSalary);
                Entity.Hash(ref hash, PensSalEffectiveDate);
                Entity.Hash(ref hash, LastNICatForm);
                Entity.Hash(ref hash, LastWeekAveCalc);
                Entity.Hash(ref hash, BasicSalary);
                // SalaryEvery and ContractedHoursFrequency start as "Month", so two new instances
                // pass the same string here unless either is changed.
                Entity.Hash(ref hash, SalaryEvery);
                Entity.Hash(ref hash, ManualPension);
                Entity.Hash(ref hash, SspAverage8WeeksPay);
                Entity.Hash(ref hash, InitialForm);
                Entity.Hash(ref hash, P46Statements);
                Entity.Hash(ref hash, PreviousTaxDistrict);
                Entity.Hash(ref hash, PreviousTaxRef);
                Entity.Hash(ref hash, HolHoursBF);
                Entity.Hash(ref hash, HolHoursTaken);
                Entity.Hash(ref hash, HolHoursRemain);
                Entity.Hash(ref hash, HolHoursBooked);
                Entity.Hash(ref hash, DateLeftPrevEmployment);
                Entity.Hash(ref hash, TaxCodePrevEmployment);
                Entity.Hash(ref hash, Wk1BasisFlagPrevEmployment);
                Entity.Hash(ref hash, UseManualSSPAverage);
                Entity.Hash(ref hash, P46StatementD);
                Entity.Hash(ref hash, UseManualHolEntitlement);
                Entity.Hash(ref hash, ManualHolidayEntitlement);
                Entity.Hash(ref hash, ManualEmployeeEntitlement);
                Entity.Hash(ref hash, ContractedHours);
                Entity.Hash(ref hash, ContractedHoursFrequency);
                Entity.Hash(ref hash, DateJoinedScheme);
                Entity.Hash(ref hash, HolYearStartDate);
                Entity.Hash(ref hash, HolDaysCF);
                Entity.Hash(ref hash, HolHoursCF);
                Entity.Hash(ref hash, HolDaysBookedThisPayPeriod);
                Entity.Hash(ref hash, HolHoursBookedThisPayPeriod);
                Entity.Hash(ref hash, MinimumWageChk);
                Entity.Hash(ref hash, Apprentice);
                Entity.Hash(ref hash, UseElectronicPayslip);
                Entity.Hash(ref hash, ElectronicPaySlipAgreementDate);
                Entity.Hash(ref hash, ElectronicPayslipEmailAddress);
                Entity.Hash(ref hash, ElectronicPayslipPassword);
                Entity.Hash(ref hash, StatementOfEmployment);
                Entity.Hash(ref hash, StatementUpdateRequired);
                Entity.Hash(ref hash, StatementNoticePeriod);
                Entity.Hash(ref hash, StatementNoticeDetails);
                Entity.Hash(ref hash, StatementEmploymentPeriod);
                Entity.Hash(ref hash, StatementEmploymentDetails);
                Entity.Hash(ref hash, StatementSSPTerms);
                Entity.Hash(ref hash, StatementSSPDetails);
                Entity.Hash(ref hash, EmploymentUntilDate);
                Entity.Hash(ref hash, EmpPeriodDuration);
                Entity.Hash(ref hash, EmpPeriodTimeScale);
                Entity.Hash(ref hash, CurrentJobTitle);
                Entity.Hash(ref hash, EmpStatusType);
                Entity.Hash(ref hash, P45Gross);
                Entity.Hash(ref hash, P45Tax);
                Entity.Hash(ref hash, TaxCreditsTD);
                Entity.Hash(ref hash, TotalGrossTD);
                Entity.Hash(ref hash, NICGrossTD);
                Entity.Hash(ref hash, TaxGrossTD);
                Entity.Hash(ref hash, TotalTaxTD);
                Entity.Hash(ref hash, StdEarnsTD);
                Entity.Hash(ref hash, EmployerNICTD);
                Entity.Hash(ref hash, EmployeeNICTD);
                Entity.Hash(ref hash, SSPPaidTD);
                Entity.Hash(ref hash, SSPWks);
                Entity.Hash(ref hash, SSPPaid);
                Entity.Hash(ref hash, SMPPaidTD);
                Entity.Hash(ref hash, SMPRecovdTD);
                Entity.Hash(ref hash, SMPNICCompTD);
                Entity.Hash(ref hash, SMPWks);
                Entity.Hash(ref hash, PensnEmployeeTD);
                Entity.Hash(ref hash, PensnEmployerTD);
                Entity.Hash(ref hash, HolPayTD);
                Entity.Hash(ref hash, NetPayTD);
                Entity.Hash(ref hash, CashRndBF);
                Entity.Hash(ref hash, Class1ACars);
                Entity.Hash(ref hash, Class1AFuel);
                Entity.Hash(ref hash, AVCAmountTD);
                Entity.Hash(ref hash, EmployeeAPCAmountTD);
                Entity.Hash(ref hash, EmployerAPCAmountTD);
                Entity.Hash(ref hash, PensionableTD);
                Entity.Hash(ref hash, QualifyingEarningsTD);
                Entity.Hash(ref hash, EmployerRebate);
                Entity.Hash(ref hash, EmployeeRebate);
                Entity.Hash(ref hash, NICEarnsToLEL);
                Entity.Hash(ref hash, NICEarnsToET);
                Entity.Hash(ref hash, NICEarnsToUAP);
                Entity.Hash(ref hash, NICEarnsToUEL);
                Entity.Hash(ref hash, SLRPaidTD);
                Entity.Hash(ref hash, TaxRefundsWithheldTD);
                Entity.Hash(ref hash, TaxRefundsWithheldPrev);
                Entity.Hash(ref hash, HolidayFund);
                Entity.Hash(ref hash, DirNICatCurrent);
                Entity.Hash(ref hash, DirGrossCur);
                Entity.Hash(ref hash, DirEarnsCur);
                Entity.Hash(ref hash, DirEENICCur);
                Entity.Hash(ref hash, DirERNICCur);
                Entity.Hash(ref hash, DirERRebateCur);
                Entity.Hash(ref hash, DirEERebateCur);
                Entity.Hash(ref hash, DirNICatPrv1);
                Entity.Hash(ref hash, DirGrossPrv1);
                Entity.Hash(ref hash, DirEarnsPrv1);
                Entity.Hash(ref hash, DirEENICPrv1);
                Entity.Hash(ref hash, DirERNICPrv1);
                Entity.Hash(ref hash, DirERRebatePrv1);
                Entity.Hash(ref hash, DirEERebatePrv1);
                Entity.Hash(ref hash, DirNICatPrv2);
                Entity.Hash(ref hash, DirGrossPrv2);
                Entity.Hash(ref hash, DirEarnsPrv2);
                Entity.Hash(ref hash, DirEENICPrv2);
                Entity.Hash(ref hash, DirERNICPrv2);
                Entity.Hash(ref hash, DirERRebatePrv2);
                Entity.Hash(ref hash, DirEERebatePrv2);
                Entity.Hash(ref hash, DirNICatPrv3);
                Entity.Hash(ref hash, DirGrossPrv3);
                Entity.Hash(ref hash, DirEarnsPrv3);
                Entity.Hash(ref hash, DirEENICPrv3);
                Entity.Hash(ref hash, DirERNICPrv3);
                Entity.Hash(ref hash, DirERRebatePrv3);
                Entity.Hash(ref hash, DirEERebatePrv3);
                Entity.Hash(ref hash, DirGrossAsEE);
                Entity.Hash(ref hash, DirEarnsAsEE);
                Entity.Hash(ref hash, DirEENICAsEE);
                Entity.Hash(ref hash, DirERNICAsEE);
                Entity.Hash(ref hash, DirERRebateAsEE);
                Entity.Hash(ref hash, DirEERebateAsEE);
                Entity.Hash(ref hash, NICEarnsToLELAsEE);
                Entity.Hash(ref hash, NICEarnsToETAsEE);
                Entity.Hash(ref hash, NICEarnsToUAPAsEE);
                Entity.Hash(ref hash, NICEarnsToUELAsEE);
                Entity.Hash(ref hash, DirHasAPP);
                Entity.Hash(ref hash, TotLoans);
                Entity.Hash(ref hash, SPPPaidTD);
                Entity.Hash(ref hash, SPPRecovdTD);
                Entity.Hash(ref hash, SPPNICCompTD);
                Entity.Hash(ref hash, SPPWks);
                Entity.Hash(ref hash, SPPAWks);
                Entity.Hash(ref hash, SAPPaidTD);
                Entity.Hash(ref hash, SAPRecovdTD);
                Entity.Hash(ref hash, SAPNICCompTD);
                Entity.Hash(ref hash, SAPWks);
                // EndOfTaxYear is never null, so on a new instance this call always receives
                // DateTime.MinValue.
                Entity.Hash(ref hash, EndOfTaxYear);
                Entity.Hash(ref hash, TaxYearStart);
                Entity.Hash(ref hash, HolidayFundPaidByEmployer);
                Entity.Hash(ref hash, WidowOrphans);
                Entity.Hash(ref hash, EmployerCostTD);
                Entity.Hash(ref hash, DepartmentReference);
                Entity.Hash(ref hash, DepartmentName);
                Entity.Hash(ref hash, CostCentreReference);
                Entity.Hash(ref hash, CostCentreName);
                Entity.Hash(ref hash, UserID);
                Entity.Hash(ref hash, EnterPaymentNotes);
                Entity.Hash(ref hash, WelfareToWork);
                Entity.Hash(ref hash, SalarySacrificeTD);
                Entity.Hash(ref hash, QualifyingSchemeOptOut);
                Entity.Hash(ref hash, OptOutDate);
                Entity.Hash(ref hash, NonUKWorker);
                Entity.Hash(ref hash, AccomodationStatus);
                // The three bools are passed as plain values; they start false, so new instances
                // agree on them.
                Entity.Hash(ref hash, EEACitizen);
                Entity.Hash(ref hash, Epm6Scheme);
                Entity.Hash(ref hash, RecentlyBereaved);
                Entity.Hash(ref hash, AnnualPension);
                Entity.Hash(ref hash, SalarySacrificeDeductionAmountTD);
                Entity.Hash(ref hash, PayrollID);
                Entity.Hash(ref hash, PreviousPayrollIDStatus);
                Entity.Hash(ref hash, InitialFormText);
            // The value returned is whatever remains in hash after the last call, here the one
            // that passes InitialFormText.
            return hash;
        }
        }

        #endregion Overrides of Object
    }
}
