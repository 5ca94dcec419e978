/*
 * Holds one employee's personal, employment, holiday, tax, statutory-pay and director NI data as a
 * flat set of properties, projected over ViewEmployeesEntity through BaseProjectedDomainEntity
 * keyed by ViewEmployeesIdentifier. Beyond storage it adds three overrides. EntityType reports the
 * entity type the projection stands for. Clone builds a new instance over the same State and
 * copies every property. GetHashCode starts from a fixed seed and passes each property in turn to
 * the base class's Hash helper. The property declarations, the Clone initializer and the Hash
 * calls list the same properties in the same order, so a property added to one must be added to
 * the other two to keep copies and hash codes complete.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Data holder with no validation, derived values or cross-field checks: every property is a
    /// virtual auto-property, so a value set is stored exactly as given and a derived type can
    /// override any accessor. Nothing here keeps related fields such as the day and hour holiday
    /// counters, or a flag and the value it governs, consistent with each other; that is left to
    /// whoever writes them.
    /// </summary>
    public class ViewEmployeesProjection : BaseProjectedDomainEntity<ViewEmployeesIdentifier>
    {
        #region Constructor
        /// <summary>
        /// Only hands the state to the base constructor and sets no properties. A freshly built
        /// instance therefore has every string and nullable property null, EndOfTaxYear at
        /// default(DateTime), which is DateTime.MinValue, and the three bool properties false,
        /// until a caller or Clone's initializer assigns them.
        /// </summary>
        public ViewEmployeesProjection(IState state) : base(state) { }
        #endregion Constructor

        #region Overrides
        /// <summary>
        /// Returns the Type object for ViewEmployeesEntity, not for this class, so code that asks
        /// the projection for its entity type gets the entity it is projected from. The value is
        /// the same for every instance and does not depend on State or any property.
        /// </summary>
        public override Type EntityType { get { return typeof(ViewEmployeesEntity); } }
        /// <summary>
        /// Returns object, so callers need a cast to use the copy as a ViewEmployeesProjection. The
        /// copy is shallow in the language sense: strings are immutable references and the nullable
        /// numbers, dates and bools are value types, so after cloning no assignment to a property
        /// of the copy changes the original or the reverse. State is passed as the same reference,
        /// so both instances share whatever that object holds.
        /// </summary>
        public override object Clone()
        {
            // The constructor runs first with the shared State, then the object initializer
            // assigns each property from this instance in listed order. Because the setters are
            // virtual, an override in a derived type would run here too. The instance created is
            // exactly ViewEmployeesProjection, so calling this on a derived instance that does not
            // override Clone yields a base-type copy. Example: an original with Surname "Smith"
            // and HolDaysTaken 3.5 yields a copy with the same two values and every other property
            // equal.
            return new ViewEmployeesProjection(State)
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

        /// <summary>
        /// Derives the hash from every property value, so two projections reporting the same values
        /// in the same order start from the same seed and make identical Hash calls. Because every
        /// property is mutable, changing any of them after the object has been added to a
        /// Dictionary key or HashSet changes the code it reports, and the collection will then not
        /// find it in the bucket it was stored under.
        /// </summary>
        public override int GetHashCode()
        {
            // Fixed non-zero seed. Even a projection with every string and nullable property null
            // still goes through all the calls below starting from 37, so an empty instance has a
            // defined code rather than one that depends on uninitialised data.
            int hash = 37;

            // Hash takes the running value by reference, so each call can fold one more property
            // into the same local. The order of these calls matches the property declarations.
            // Reordering them can change the resulting code even when every value is unchanged,
            // unless Hash's combining step is order-independent.
            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, Title);
            Hash(ref hash, TitleAndName);
            Hash(ref hash, Initials);
            Hash(ref hash, Address1);
            Hash(ref hash, Address2);
            Hash(ref hash, Address3);
            Hash(ref hash, Address4);
            Hash(ref hash, Address5);
            Hash(ref hash, Postcode);
            Hash(ref hash, CountryCode);
            Hash(ref hash, EmailAddress);
            Hash(ref hash, Telephone);
            Hash(ref hash, Gender);
            Hash(ref hash, MaritalStatus);
            // First nullable DateTime passed in. Hash is called here with strings, nullable
            // shorts, ints, doubles and DateTimes, and further down with a plain DateTime and
            // plain bools, so whatever signature the base class gives it accepts each of these
            // types.
            Hash(ref hash, DateOfBirth);
            Hash(ref hash, NINumber);
            Hash(ref hash, WorksNumber);
            Hash(ref hash, Contact);
            Hash(ref hash, Relationship);
            Hash(ref hash, ContactTel);
            Hash(ref hash, WorkStartDate);
            Hash(ref hash, WorkEndDate);
            Hash(ref hash, LastProcessedDate);
            Hash(ref hash, QDPatternStartDate);
            Hash(ref hash, DaysHolAccruedToDate);
            Hash(ref hash, NoOfDaysHolAccrued);
            Hash(ref hash, DirectorStatus);
            Hash(ref hash, Sensitivity);
            Hash(ref hash, Analysis1);
            Hash(ref hash, Analysis2);
            Hash(ref hash, Analysis3);
            Hash(ref hash, DateDirshipBegan);
            Hash(ref hash, PayStatus);
            Hash(ref hash, UseAttachTables);
            Hash(ref hash, BriefNotes);
            Hash(ref hash, PatternStartDate);
            Hash(ref hash, Deceased);
            Hash(ref hash, Country);
            Hash(ref hash, MobileTelephone);
            Hash(ref hash, Disabled);
            Hash(ref hash, Nationality);
            Hash(ref hash, EthnicOrigin);
            Hash(ref hash, ContactAddress1);
            Hash(ref hash, ContactAddress2);
            Hash(ref hash, ContactAddress3);
            Hash(ref hash, ContactAddress4);
            Hash(ref hash, ContactAddress5);
            Hash(ref hash, ContactPostcode);
            Hash(ref hash, ContactMobile);
            Hash(ref hash, ContactEmail);
            Hash(ref hash, PreviousSurname);
            Hash(ref hash, PassportNumber);
            Hash(ref hash, PaymentMethod);
            Hash(ref hash, PaymentPeriod);
            Hash(ref hash, ManualNICFlag);
            Hash(ref hash, ManualSSPFlag);
            Hash(ref hash, HolReference);
            // Holiday day counters are hashed individually. A change in any one of them, even a
            // fractional one such as 0.5 of a day, is passed to Hash even if the other counters
            // are left as they were.
            Hash(ref hash, HolDaysBF);
            Hash(ref hash, HolDaysTaken);
            Hash(ref hash, HolDaysRemain);
            Hash(ref hash, HolDaysBooked);
            Hash(ref hash, LastPostingNLDate);
            Hash(ref hash, FinalPayDateFlag);
            Hash(ref hash, WaitDays);
            Hash(ref hash, SSPBand);
            Hash(ref hash, SSPTransFlag);
            Hash(ref hash, SSPExclFlag);
            Hash(ref hash, StartPIWDate);
            Hash(ref hash, EndPIWDate);
            Hash(ref hash, TaxCode);
            Hash(ref hash, Wk1BasisFlag);
            Hash(ref hash, NICat);
            Hash(ref hash, NICont);
            Hash(ref hash, SLRFromDate);
            Hash(ref hash, SLRToDate);
            Hash(ref hash, SLRPriority);
            Hash(ref hash, SLRProtEarnings);
            Hash(ref hash, HolidayFundToAccrue);
            Hash(ref hash, EmployeeEntitlement);
            Hash(ref hash, EmployeeEntitlementToDate);
            Hash(ref hash, PayslipComment);
            Hash(ref hash, PayByNet);
            Hash(ref hash, PensionableSalary);
            Hash(ref hash, PensSalEffectiveDate);
            Hash(ref hash, LastNICatForm);
            Hash(ref hash, LastWeekAveCalc);
            Hash(ref hash, BasicSalary);
            Hash(ref hash, SalaryEvery);
            Hash(ref hash, ManualPension);
            Hash(ref hash, SspAverage8WeeksPay);
            Hash(ref hash, InitialForm);
            Hash(ref hash, P46Statements);
            Hash(ref hash, PreviousTaxDistrict);
            Hash(ref hash, PreviousTaxRef);
            Hash(ref hash, HolHoursBF);
            Hash(ref hash, HolHoursTaken);
            Hash(ref hash, HolHoursRemain);
            Hash(ref hash, HolHoursBooked);
            Hash(ref hash, DateLeftPrevEmployment);
            Hash(ref hash, TaxCodePrevEmployment);
            Hash(ref hash, Wk1BasisFlagPrevEmployment);
            Hash(ref hash, UseManualSSPAverage);
            Hash(ref hash, P46StatementD);
            Hash(ref hash, UseManualHolEntitlement);
            Hash(ref hash, ManualHolidayEntitlement);
            Hash(ref hash, ManualEmployeeEntitlement);
            Hash(ref hash, ContractedHours);
            Hash(ref hash, ContractedHoursFrequency);
            Hash(ref hash, DateJoinedScheme);
            Hash(ref hash, HolYearStartDate);
            Hash(ref hash, HolDaysCF);
            Hash(ref hash, HolHoursCF);
            Hash(ref hash, HolDaysBookedThisPayPeriod);
            Hash(ref hash, HolHoursBookedThisPayPeriod);
            Hash(ref hash, MinimumWageChk);
            Hash(ref hash, Apprentice);
            Hash(ref hash, UseElectronicPayslip);
            Hash(ref hash, ElectronicPaySlipAgreementDate);
            Hash(ref hash, ElectronicPayslipEmailAddress);
            // Every string property is included, free-text and contact fields as well as
            // identifiers, so editing any note, address line or email address feeds a different
            // value to Hash.
            Hash(ref hash, ElectronicPayslipPassword);
            Hash(ref hash, StatementOfEmployment);
            Hash(ref hash, StatementUpdateRequired);
            Hash(ref hash, StatementNoticePeriod);
            Hash(ref hash, StatementNoticeDetails);
            Hash(ref hash, StatementEmploymentPeriod);
            Hash(ref hash, StatementEmploymentDetails);
            Hash(ref hash, StatementSSPTerms);
            Hash(ref hash, StatementSSPDetails);
            Hash(ref hash, EmploymentUntilDate);
            Hash(ref hash, EmpPeriodDuration);
            Hash(ref hash, EmpPeriodTimeScale);
            Hash(ref hash, CurrentJobTitle);
            Hash(ref hash, EmpStatusType);
            Hash(ref hash, P45Gross);
            Hash(ref hash, P45Tax);
            Hash(ref hash, TaxCreditsTD);
            Hash(ref hash, TotalGrossTD);
            Hash(ref hash, NICGrossTD);
            Hash(ref hash, TaxGrossTD);
            Hash(ref hash, TotalTaxTD);
            Hash(ref hash, StdEarnsTD);
            Hash(ref hash, EmployerNICTD);
            Hash(ref hash, EmployeeNICTD);
            Hash(ref hash, SSPPaidTD);
            Hash(ref hash, SSPWks);
            Hash(ref hash, SSPPaid);
            Hash(ref hash, SMPPaidTD);
            Hash(ref hash, SMPRecovdTD);
            Hash(ref hash, SMPNICCompTD);
            Hash(ref hash, SMPWks);
            Hash(ref hash, PensnEmployeeTD);
            Hash(ref hash, PensnEmployerTD);
            Hash(ref hash, HolPayTD);
            Hash(ref hash, NetPayTD);
            Hash(ref hash, CashRndBF);
            Hash(ref hash, Class1ACars);
            Hash(ref hash, Class1AFuel);
            Hash(ref hash, AVCAmountTD);
            Hash(ref hash, EmployeeAPCAmountTD);
            Hash(ref hash, EmployerAPCAmountTD);
            Hash(ref hash, PensionableTD);
            Hash(ref hash, QualifyingEarningsTD);
            Hash(ref hash, EmployerRebate);
            Hash(ref hash, EmployeeRebate);
            Hash(ref hash, NICEarnsToLEL);
            Hash(ref hash, NICEarnsToET);
            Hash(ref hash, NICEarnsToUAP);
            Hash(ref hash, NICEarnsToUEL);
            Hash(ref hash, SLRPaidTD);
            Hash(ref hash, TaxRefundsWithheldTD);
            Hash(ref hash, TaxRefundsWithheldPrev);
            Hash(ref hash, HolidayFund);
            // Director blocks are hashed period by period, current then previous periods 1 to 3,
            // each starting with its NI category string followed by its six numeric values, in the
            // same order as the declarations.
            Hash(ref hash, DirNICatCurrent);
            Hash(ref hash, DirGrossCur);
            Hash(ref hash, DirEarnsCur);
            Hash(ref hash, DirEENICCur);
            Hash(ref hash, DirERNICCur);
            Hash(ref hash, DirERRebateCur);
            Hash(ref hash, DirEERebateCur);
            Hash(ref hash, DirNICatPrv1);
            Hash(ref hash, DirGrossPrv1);
            Hash(ref hash, DirEarnsPrv1);
            Hash(ref hash, DirEENICPrv1);
            Hash(ref hash, DirERNICPrv1);
            Hash(ref hash, DirERRebatePrv1);
            Hash(ref hash, DirEERebatePrv1);
            Hash(ref hash, DirNICatPrv2);
            Hash(ref hash, DirGrossPrv2);
            Hash(ref hash, DirEarnsPrv2);
            Hash(ref hash, DirEENICPrv2);
            Hash(ref hash, DirERNICPrv2);
            Hash(ref hash, DirERRebatePrv2);
            Hash(ref hash, DirEERebatePrv2);
            Hash(ref hash, DirNICatPrv3);
            Hash(ref hash, DirGrossPrv3);
            Hash(ref hash, DirEarnsPrv3);
            Hash(ref hash, DirEENICPrv3);
            Hash(ref hash, DirERNICPrv3);
            Hash(ref hash, DirERRebatePrv3);
            Hash(ref hash, DirEERebatePrv3);
            Hash(ref hash, DirGrossAsEE);
            Hash(ref hash, DirEarnsAsEE);
            Hash(ref hash, DirEENICAsEE);
            Hash(ref hash, DirERNICAsEE);
            Hash(ref hash, DirERRebateAsEE);
            Hash(ref hash, DirEERebateAsEE);
            Hash(ref hash, NICEarnsToLELAsEE);
            Hash(ref hash, NICEarnsToETAsEE);
            Hash(ref hash, NICEarnsToUAPAsEE);
            Hash(ref hash, NICEarnsToUELAsEE);
            Hash(ref hash, DirHasAPP);
            Hash(ref hash, TotLoans);
            Hash(ref hash, SPPPaidTD);
            Hash(ref hash, SPPRecovdTD);
            Hash(ref hash, SPPNICCompTD);
            Hash(ref hash, SPPWks);
            Hash(ref hash, SPPAWks);
            Hash(ref hash, SAPPaidTD);
            Hash(ref hash, SAPRecovdTD);
            Hash(ref hash, SAPNICCompTD);
            Hash(ref hash, SAPWks);
            // EndOfTaxYear is a non-nullable DateTime, so it is passed a real date,
            // DateTime.MinValue when never set, rather than null like the other dates.
            Hash(ref hash, EndOfTaxYear);
            Hash(ref hash, TaxYearStart);
            Hash(ref hash, HolidayFundPaidByEmployer);
            Hash(ref hash, WidowOrphans);
            Hash(ref hash, EmployerCostTD);
            Hash(ref hash, DepartmentReference);
            Hash(ref hash, DepartmentName);
            Hash(ref hash, CostCentreReference);
            Hash(ref hash, CostCentreName);
            Hash(ref hash, UserID);
            Hash(ref hash, EnterPaymentNotes);
            Hash(ref hash, WelfareToWork);
            Hash(ref hash, SalarySacrificeTD);
            Hash(ref hash, QualifyingSchemeOptOut);
            Hash(ref hash, OptOutDate);
            Hash(ref hash, NonUKWorker);
            Hash(ref hash, AccomodationStatus);
            // These three are plain bools, so each call passes true or false; an instance that
            // never set them hashes them as false.
            Hash(ref hash, EEACitizen);
            Hash(ref hash, Epm6Scheme);
            Hash(ref hash, RecentlyBereaved);
            Hash(ref hash, AnnualPension);
            Hash(ref hash, SalarySacrificeDeductionAmountTD);
            Hash(ref hash, PayrollID);
            Hash(ref hash, PreviousPayrollIDStatus);
            // Last property hashed. A property appended to the declarations must get a call here
            // as well, or two instances differing only in that property will make identical Hash
            // calls.
            Hash(ref hash, InitialFormText);

            // The local now holds the seed after all the Hash updates and is returned as the
            // instance's code. Nothing is cached, so each call recomputes it from the current
            // property values.
            return hash;
        }
        #endregion Overrides

        /// <summary>
        /// Name parts are kept as separate strings alongside the combined TitleAndName and
        /// Initials. Nothing in this class builds the combined forms from the parts, so setting
        /// Surname does not update TitleAndName; callers must set both if they are to agree.
        /// </summary>
        public virtual string Surname { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Title { get; set; }
        public virtual string TitleAndName { get; set; }
        public virtual string Initials { get; set; }
        /// <summary>
        /// Five free-form address lines plus postcode and country code, stored as given with no
        /// trimming, casing or format checks. Any of them may be null.
        /// </summary>
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string Address3 { get; set; }
        public virtual string Address4 { get; set; }
        public virtual string Address5 { get; set; }
        public virtual string Postcode { get; set; }
        public virtual string CountryCode { get; set; }
        public virtual string EmailAddress { get; set; }
        public virtual string Telephone { get; set; }
        public virtual string Gender { get; set; }
        public virtual string MaritalStatus { get; set; }
        /// <summary>
        /// First of many nullable dates; null means no date is stored. Unlike EndOfTaxYear, these
        /// can tell "not set" apart from a real date.
        /// </summary>
        public virtual DateTime? DateOfBirth { get; set; }
        public virtual string NINumber { get; set; }
        public virtual string WorksNumber { get; set; }
        public virtual string Contact { get; set; }
        public virtual string Relationship { get; set; }
        public virtual string ContactTel { get; set; }
        public virtual DateTime? WorkStartDate { get; set; }
        public virtual DateTime? WorkEndDate { get; set; }
        public virtual DateTime? LastProcessedDate { get; set; }
        public virtual DateTime? QDPatternStartDate { get; set; }
        /// <summary>
        /// DaysHolAccruedToDate records a date, while the next property holds a fractional day
        /// count as double?. Amounts such as 12.5 days are exact in binary, but values like 0.1 are
        /// not, so sums built from these fields may carry small rounding differences.
        /// </summary>
        public virtual DateTime? DaysHolAccruedToDate { get; set; }
        public virtual double? NoOfDaysHolAccrued { get; set; }
        /// <summary>
        /// Stored as nullable short codes. The meaning of each number is not defined in this class,
        /// and no range is enforced, so any short value or null is accepted.
        /// </summary>
        public virtual short? DirectorStatus { get; set; }
        public virtual short? Sensitivity { get; set; }
        public virtual string Analysis1 { get; set; }
        public virtual string Analysis2 { get; set; }
        public virtual string Analysis3 { get; set; }
        public virtual DateTime? DateDirshipBegan { get; set; }
        public virtual short? PayStatus { get; set; }
        /// <summary>
        /// Flag-like values here are int? rather than bool, so they hold null or any integer. The
        /// same pattern holds for Disabled, ManualNICFlag, ManualSSPFlag and the other flag or Use
        /// prefixed properties. Nothing in this class maps them to true or false.
        /// </summary>
        public virtual int? UseAttachTables { get; set; }
        public virtual string BriefNotes { get; set; }
        public virtual DateTime? PatternStartDate { get; set; }
        /// <summary>
        /// Deceased is a string while Disabled below is an int?, so the two are read and written
        /// differently even though both look like yes/no facts.
        /// </summary>
        public virtual string Deceased { get; set; }
        public virtual string Country { get; set; }
        public virtual string MobileTelephone { get; set; }
        public virtual int? Disabled { get; set; }
        public virtual string Nationality { get; set; }
        public virtual string EthnicOrigin { get; set; }
        /// <summary>
        /// A second address block for the contact, laid out like the employee's own address with
        /// five lines, postcode, mobile and email, and equally unvalidated.
        /// </summary>
        public virtual string ContactAddress1 { get; set; }
        public virtual string ContactAddress2 { get; set; }
        public virtual string ContactAddress3 { get; set; }
        public virtual string ContactAddress4 { get; set; }
        public virtual string ContactAddress5 { get; set; }
        public virtual string ContactPostcode { get; set; }
        public virtual string ContactMobile { get; set; }
        public virtual string ContactEmail { get; set; }
        /// <summary>
        /// Identity documents and previous names are plain strings with no format checks.
        /// </summary>
        public virtual string PreviousSurname { get; set; }
        public virtual string PassportNumber { get; set; }
        /// <summary>
        /// Payment method and period are stored as strings, so any text, including null, is
        /// accepted.
        /// </summary>
        public virtual string PaymentMethod { get; set; }
        public virtual string PaymentPeriod { get; set; }
        public virtual int? ManualNICFlag { get; set; }
        public virtual int? ManualSSPFlag { get; set; }
        /// <summary>
        /// HolReference is a short? code. The day counters that follow are independent double?
        /// values: nothing here computes HolDaysRemain from HolDaysBF, HolDaysTaken or
        /// HolDaysBooked, so a caller changing one must update the others itself if they are to
        /// stay in balance.
        /// </summary>
        public virtual short? HolReference { get; set; }
        public virtual double? HolDaysBF { get; set; }
        public virtual double? HolDaysTaken { get; set; }
        public virtual double? HolDaysRemain { get; set; }
        public virtual double? HolDaysBooked { get; set; }
        public virtual DateTime? LastPostingNLDate { get; set; }
        public virtual int? FinalPayDateFlag { get; set; }
        /// <summary>
        /// WaitDays and SSPBand are nullable shorts, and the SSP flags that follow are int?, so all
        /// of them can be null as well as numeric.
        /// </summary>
        public virtual short? WaitDays { get; set; }
        public virtual short? SSPBand { get; set; }
        public virtual int? SSPTransFlag { get; set; }
        public virtual int? SSPExclFlag { get; set; }
        /// <summary>
        /// Start and end of the PIW range are separate nullable dates. No check here ensures the
        /// end is on or after the start, and either may be null on its own.
        /// </summary>
        public virtual DateTime? StartPIWDate { get; set; }
        public virtual DateTime? EndPIWDate { get; set; }
        /// <summary>
        /// The tax code and NI category are stored as strings exactly as given; no parsing or
        /// validation is done here.
        /// </summary>
        public virtual string TaxCode { get; set; }
        public virtual int? Wk1BasisFlag { get; set; }
        public virtual string NICat { get; set; }
        public virtual int? NICont { get; set; }
        /// <summary>
        /// SLR date range with priority and protected earnings. As with the PIW dates, the two ends
        /// are not checked against each other.
        /// </summary>
        public virtual DateTime? SLRFromDate { get; set; }
        public virtual DateTime? SLRToDate { get; set; }
        public virtual short? SLRPriority { get; set; }
        public virtual double? SLRProtEarnings { get; set; }
        public virtual double? HolidayFundToAccrue { get; set; }
        public virtual double? EmployeeEntitlement { get; set; }
        public virtual double? EmployeeEntitlementToDate { get; set; }
        public virtual string PayslipComment { get; set; }
        public virtual int? PayByNet { get; set; }
        /// <summary>
        /// Salary value and its effective date are set independently; no rule here requires one
        /// when the other is present.
        /// </summary>
        public virtual double? PensionableSalary { get; set; }
        public virtual DateTime? PensSalEffectiveDate { get; set; }
        public virtual short? LastNICatForm { get; set; }
        public virtual int? LastWeekAveCalc { get; set; }
        /// <summary>
        /// BasicSalary holds the amount and SalaryEvery, a string, holds how often it applies. The
        /// pair is only meaningful together, but each can be null independently.
        /// </summary>
        public virtual double? BasicSalary { get; set; }
        public virtual string SalaryEvery { get; set; }
        public virtual int? ManualPension { get; set; }
        public virtual double? SspAverage8WeeksPay { get; set; }
        /// <summary>
        /// InitialForm is a short? code, while InitialFormText at the end of the class holds text.
        /// Nothing here keeps the two in step.
        /// </summary>
        public virtual short? InitialForm { get; set; }
        public virtual short? P46Statements { get; set; }
        public virtual string PreviousTaxDistrict { get; set; }
        public virtual string PreviousTaxRef { get; set; }
        /// <summary>
        /// Hour-based holiday counters that mirror the day-based ones above. The two sets are
        /// independent, so day and hour values can disagree unless callers maintain both.
        /// </summary>
        public virtual double? HolHoursBF { get; set; }
        public virtual double? HolHoursTaken { get; set; }
        public virtual double? HolHoursRemain { get; set; }
        public virtual double? HolHoursBooked { get; set; }
        /// <summary>
        /// Details carried over from a previous employment: a nullable leaving date, a tax code
        /// string and an int? week 1 flag, each set independently.
        /// </summary>
        public virtual DateTime? DateLeftPrevEmployment { get; set; }
        public virtual string TaxCodePrevEmployment { get; set; }
        public virtual int? Wk1BasisFlagPrevEmployment { get; set; }
        /// <summary>
        /// Manual-override flags stored as int?. The manual values they relate to, such as
        /// ManualHolidayEntitlement, are always stored as well, and no code in this class consults
        /// the flag to choose between manual and computed figures.
        /// </summary>
        public virtual int? UseManualSSPAverage { get; set; }
        public virtual int? P46StatementD { get; set; }
        public virtual int? UseManualHolEntitlement { get; set; }
        public virtual double? ManualHolidayEntitlement { get; set; }
        public virtual double? ManualEmployeeEntitlement { get; set; }
        /// <summary>
        /// ContractedHours is a double?; ContractedHoursFrequency is free text saying what period
        /// the hours cover, so the number alone does not fix a weekly or monthly figure.
        /// </summary>
        public virtual double? ContractedHours { get; set; }
        public virtual string ContractedHoursFrequency { get; set; }
        public virtual DateTime? DateJoinedScheme { get; set; }
        /// <summary>
        /// Holiday year start with carried-forward counters and the amounts booked in the current
        /// pay period, again as separate double? values with no derivation between them.
        /// </summary>
        public virtual DateTime? HolYearStartDate { get; set; }
        public virtual double? HolDaysCF { get; set; }
        public virtual double? HolHoursCF { get; set; }
        public virtual double? HolDaysBookedThisPayPeriod { get; set; }
        public virtual double? HolHoursBookedThisPayPeriod { get; set; }
        public virtual int? MinimumWageChk { get; set; }
        public virtual int? Apprentice { get; set; }
        /// <summary>
        /// Electronic payslip settings: an int? opt-in flag, the agreement date, and the email
        /// address and password strings. Like every other property, these are copied by Clone and
        /// passed to Hash.
        /// </summary>
        public virtual int? UseElectronicPayslip { get; set; }
        public virtual DateTime? ElectronicPaySlipAgreementDate { get; set; }
        public virtual string ElectronicPayslipEmailAddress { get; set; }
        public virtual string ElectronicPayslipPassword { get; set; }
        /// <summary>
        /// Statement-of-employment text fields with an int? update flag. The flag is only stored;
        /// nothing in this class sets it when a statement field changes.
        /// </summary>
        public virtual string StatementOfEmployment { get; set; }
        public virtual int? StatementUpdateRequired { get; set; }
        public virtual string StatementNoticePeriod { get; set; }
        public virtual string StatementNoticeDetails { get; set; }
        public virtual string StatementEmploymentPeriod { get; set; }
        public virtual string StatementEmploymentDetails { get; set; }
        public virtual string StatementSSPTerms { get; set; }
        public virtual string StatementSSPDetails { get; set; }
        /// <summary>
        /// EmploymentUntilDate is a date, while EmpPeriodDuration (a short?) and EmpPeriodTimeScale
        /// (a string) together describe a period length. None of them is derived from the others.
        /// </summary>
        public virtual DateTime? EmploymentUntilDate { get; set; }
        public virtual short? EmpPeriodDuration { get; set; }
        public virtual string EmpPeriodTimeScale { get; set; }
        public virtual string CurrentJobTitle { get; set; }
        public virtual string EmpStatusType { get; set; }
        /// <summary>
        /// P45 figures followed by year-to-date totals (TD suffix), all double?. Adding these in
        /// callers is floating-point arithmetic, so values like 0.1 plus 0.2 do not sum to exactly
        /// 0.3; any rounding to pence has to be done there.
        /// </summary>
        public virtual double? P45Gross { get; set; }
        public virtual double? P45Tax { get; set; }
        public virtual double? TaxCreditsTD { get; set; }
        public virtual double? TotalGrossTD { get; set; }
        public virtual double? NICGrossTD { get; set; }
        public virtual double? TaxGrossTD { get; set; }
        public virtual double? TotalTaxTD { get; set; }
        public virtual double? StdEarnsTD { get; set; }
        public virtual double? EmployerNICTD { get; set; }
        public virtual double? EmployeeNICTD { get; set; }
        public virtual double? SSPPaidTD { get; set; }
        /// <summary>
        /// SSPWks is a double?, so fractional week counts are allowed; SSPPaid sits beside
        /// SSPPaidTD as a separate value.
        /// </summary>
        public virtual double? SSPWks { get; set; }
        public virtual double? SSPPaid { get; set; }
        /// <summary>
        /// Statutory maternity pay totals: paid, recovered, NIC compensation and weeks, following
        /// the same paid, recovered, compensation and weeks layout as the SPP and SAP blocks
        /// further down.
        /// </summary>
        public virtual double? SMPPaidTD { get; set; }
        public virtual double? SMPRecovdTD { get; set; }
        public virtual double? SMPNICCompTD { get; set; }
        public virtual double? SMPWks { get; set; }
        public virtual double? PensnEmployeeTD { get; set; }
        public virtual double? PensnEmployerTD { get; set; }
        public virtual double? HolPayTD { get; set; }
        public virtual double? NetPayTD { get; set; }
        public virtual double? CashRndBF { get; set; }
        public virtual double? Class1ACars { get; set; }
        public virtual double? Class1AFuel { get; set; }
        public virtual double? AVCAmountTD { get; set; }
        public virtual double? EmployeeAPCAmountTD { get; set; }
        public virtual double? EmployerAPCAmountTD { get; set; }
        public virtual double? PensionableTD { get; set; }
        public virtual double? QualifyingEarningsTD { get; set; }
        public virtual double? EmployerRebate { get; set; }
        public virtual double? EmployeeRebate { get; set; }
        /// <summary>
        /// Four NIC earnings band totals. The values are stored independently, with no ordering or
        /// sum checked between them.
        /// </summary>
        public virtual double? NICEarnsToLEL { get; set; }
        public virtual double? NICEarnsToET { get; set; }
        public virtual double? NICEarnsToUAP { get; set; }
        public virtual double? NICEarnsToUEL { get; set; }
        public virtual double? SLRPaidTD { get; set; }
        public virtual double? TaxRefundsWithheldTD { get; set; }
        public virtual double? TaxRefundsWithheldPrev { get; set; }
        public virtual double? HolidayFund { get; set; }
        /// <summary>
        /// Current-period director NI block: a category string followed by six double? values.
        /// Prv1, Prv2 and Prv3 repeat exactly this seven-property layout, giving 28 director-period
        /// properties in all.
        /// </summary>
        public virtual string DirNICatCurrent { get; set; }
        public virtual double? DirGrossCur { get; set; }
        public virtual double? DirEarnsCur { get; set; }
        public virtual double? DirEENICCur { get; set; }
        public virtual double? DirERNICCur { get; set; }
        public virtual double? DirERRebateCur { get; set; }
        public virtual double? DirEERebateCur { get; set; }
        /// <summary>
        /// Previous period 1 block, same seven-property layout as the current one above and the
        /// Prv2 and Prv3 blocks below.
        /// </summary>
        public virtual string DirNICatPrv1 { get; set; }
        public virtual double? DirGrossPrv1 { get; set; }
        public virtual double? DirEarnsPrv1 { get; set; }
        public virtual double? DirEENICPrv1 { get; set; }
        public virtual double? DirERNICPrv1 { get; set; }
        public virtual double? DirERRebatePrv1 { get; set; }
        public virtual double? DirEERebatePrv1 { get; set; }
        public virtual string DirNICatPrv2 { get; set; }
        public virtual double? DirGrossPrv2 { get; set; }
        public virtual double? DirEarnsPrv2 { get; set; }
        public virtual double? DirEENICPrv2 { get; set; }
        public virtual double? DirERNICPrv2 { get; set; }
        public virtual double? DirERRebatePrv2 { get; set; }
        public virtual double? DirEERebatePrv2 { get; set; }
        public virtual string DirNICatPrv3 { get; set; }
        public virtual double? DirGrossPrv3 { get; set; }
        public virtual double? DirEarnsPrv3 { get; set; }
        public virtual double? DirEENICPrv3 { get; set; }
        public virtual double? DirERNICPrv3 { get; set; }
        public virtual double? DirERRebatePrv3 { get; set; }
        public virtual double? DirEERebatePrv3 { get; set; }
        /// <summary>
        /// As-employee director figures: six amounts matching the per-period layout but with no
        /// category string, followed by four NIC band totals that mirror NICEarnsToLEL through
        /// NICEarnsToUEL.
        /// </summary>
        public virtual double? DirGrossAsEE { get; set; }
        public virtual double? DirEarnsAsEE { get; set; }
        public virtual double? DirEENICAsEE { get; set; }
        public virtual double? DirERNICAsEE { get; set; }
        public virtual double? DirERRebateAsEE { get; set; }
        public virtual double? DirEERebateAsEE { get; set; }
        public virtual double? NICEarnsToLELAsEE { get; set; }
        public virtual double? NICEarnsToETAsEE { get; set; }
        public virtual double? NICEarnsToUAPAsEE { get; set; }
        public virtual double? NICEarnsToUELAsEE { get; set; }
        /// <summary>
        /// DirHasAPP is an int? flag like the others, not a bool.
        /// </summary>
        public virtual int? DirHasAPP { get; set; }
        public virtual double? TotLoans { get; set; }
        /// <summary>
        /// Statutory paternity and adoption pay totals follow the SMP layout of paid, recovered,
        /// NIC compensation and weeks; SPP has an extra SPPAWks weeks value.
        /// </summary>
        public virtual double? SPPPaidTD { get; set; }
        public virtual double? SPPRecovdTD { get; set; }
        public virtual double? SPPNICCompTD { get; set; }
        public virtual double? SPPWks { get; set; }
        public virtual double? SPPAWks { get; set; }
        public virtual double? SAPPaidTD { get; set; }
        public virtual double? SAPRecovdTD { get; set; }
        public virtual double? SAPNICCompTD { get; set; }
        public virtual double? SAPWks { get; set; }
        /// <summary>
        /// The only non-nullable DateTime in the class, so it can never be null. When unset it is
        /// DateTime.MinValue, so code that needs to know whether a year end has been stored must
        /// compare against that value rather than test for null.
        /// </summary>
        public virtual DateTime EndOfTaxYear { get; set; }
        /// <summary>
        /// TaxYearStart is an int?, not a date, so it cannot be compared directly with EndOfTaxYear
        /// without a conversion the caller supplies.
        /// </summary>
        public virtual int? TaxYearStart { get; set; }
        public virtual double? HolidayFundPaidByEmployer { get; set; }
        public virtual double? WidowOrphans { get; set; }
        public virtual double? EmployerCostTD { get; set; }
        /// <summary>
        /// Department and cost centre are each held as both a reference and a display name. Both
        /// are stored values that are not looked up from each other, so changing a reference does
        /// not change the name.
        /// </summary>
        public virtual string DepartmentReference { get; set; }
        public virtual string DepartmentName { get; set; }
        public virtual string CostCentreReference { get; set; }
        public virtual string CostCentreName { get; set; }
        /// <summary>
        /// UserID is a nullable int with no link checked here; the payment notes are free text.
        /// </summary>
        public virtual int? UserID { get; set; }
        public virtual string EnterPaymentNotes { get; set; }
        public virtual int? WelfareToWork { get; set; }
        public virtual double? SalarySacrificeTD { get; set; }
        /// <summary>
        /// An int? opt-out flag and its nullable date, set independently; the date may be present
        /// without the flag and the reverse.
        /// </summary>
        public virtual int? QualifyingSchemeOptOut { get; set; }
        public virtual DateTime? OptOutDate { get; set; }
        public virtual int? NonUKWorker { get; set; }
        /// <summary>
        /// AccomodationStatus is a short? code with no range enforced. The property name is used
        /// exactly as spelled, so it must be referenced that way.
        /// </summary>
        public virtual short? AccomodationStatus { get; set; }
        /// <summary>
        /// The three plain bools default to false and cannot be null, so an instance that never set
        /// them cannot be told apart from one set explicitly to false.
        /// </summary>
        public virtual bool EEACitizen { get; set; }
        public virtual bool Epm6Scheme { get; set; }
        public virtual bool RecentlyBereaved { get; set; }
        /// <summary>
        /// Pension and salary-sacrifice amounts are double?, consistent with the other money fields
        /// above.
        /// </summary>
        public virtual double? AnnualPension { get; set; }
        public virtual double? SalarySacrificeDeductionAmountTD { get; set; }
        /// <summary>
        /// PayrollID is a string, while PreviousPayrollIDStatus is a short? code whose values are
        /// not defined in this class.
        /// </summary>
        public virtual string PayrollID { get; set; }
        public virtual short? PreviousPayrollIDStatus { get; set; }
        /// <summary>
        /// Final property, and the last one copied by Clone and hashed in GetHashCode. A new
        /// property added after it needs a matching line in both methods.
        /// </summary>
        public virtual string InitialFormText { get; set; }
    }
}
