/*
 * Holds a flat record of 199 settable properties on a projection keyed by
 * ViewUpdateHistoryIdentifier, and reports ViewUpdateHistoryEntity as the entity type it stands
 * for. The constructor only forwards an IState to the base class, so every value the class itself
 * adds lives in the auto-properties declared at the end. Clone builds a fresh instance over this
 * instance's State and copies the properties across through an object initializer. GetHashCode
 * threads one running int through the base class's Hash helper, once per property, in declaration
 * order. The property list, Clone and GetHashCode follow the same order, so a property added to
 * one must be added to the other two to be copied and hashed.
 */
using System;

namespace SDK.DomainServices.Projections
{
  using Interfaces;

  /// <summary>
  /// Subclass of BaseProjectedDomainEntity closed over ViewUpdateHistoryIdentifier. Apart from the
  /// auto-properties it declares no fields, so any other data an instance carries comes through the
  /// base class and its IState.
  /// </summary>
  public class ViewUpdateHistoryProjection : BaseProjectedDomainEntity<ViewUpdateHistoryIdentifier>
  {
    /// <summary>
    /// Passes state straight to the base constructor and assigns nothing itself. Until a caller
    /// sets them, the String and nullable properties stay null. PeriodStart, PeriodEnd and
    /// ProcessDate stay at default(DateTime), which is DateTime.MinValue.
    /// </summary>
    public ViewUpdateHistoryProjection(IState state) : base(state)
    {
    }

    /// <summary>
    /// Names ViewUpdateHistoryEntity rather than this projection class. Code that asks an instance
    /// for its entity type therefore gets the entity type, not ViewUpdateHistoryProjection.
    /// </summary>
    public override Type EntityType
    {
      get { return typeof(ViewUpdateHistoryEntity); }
    }

    /// <summary>
    /// Returns a new projection holding the same property values. Each property is a DateTime, a
    /// DateTime?, an Int16?, an Int32?, a Double? or a String. Assigning these copies the value, or
    /// for String an immutable reference, so a later assignment on the clone never shows up on the
    /// source, and the reverse holds too.
    /// </summary>
    public override Object Clone()
    {
      // The new instance is built with this instance's State, not a new one. The initializer
      // assignments run after the constructor returns, so the copied values replace whatever the
      // fresh instance held straight after construction. The assignments are listed in the same
      // order as the declarations below, which makes it easy to check them against that list and
      // against GetHashCode.
      return new ViewUpdateHistoryProjection(State)
      {
        PeriodStart = PeriodStart,
        PeriodEnd = PeriodEnd,
        HistoryRef = HistoryRef,
        ProcessDate = ProcessDate,
        TaxWeek = TaxWeek,
        TaxMonth = TaxMonth,
        TaxYearStart = TaxYearStart,
        PaymentMethod = PaymentMethod,
        PaymentPeriod = PaymentPeriod,
        ProcessPeriod = ProcessPeriod,
        Manual8Wks = Manual8Wks,
        NIGross8Wks = NIGross8Wks,
        NLPostFlag = NLPostFlag,
        NLPostDate = NLPostDate,
        OnHoliday = OnHoliday,
        HolPrd = HolPrd,
        HolBase = HolBase,
        HolPay = HolPay,
        StartPIWDate = StartPIWDate,
        SSPWks = SSPWks,
        SSPBand = SSPBand,
        SMPWks = SMPWks,
        SMPRecovd = SMPRecovd,
        SMPNICComp = SMPNICComp,
        NICHolRecovd = NICHolRecovd,
        RefundFlag = RefundFlag,
        ChequeNo = ChequeNo,
        EmployerPensCur = EmployerPensCur,
        EmployerPensHol = EmployerPensHol,
        EmployeePensCur = EmployeePensCur,
        EmployeePensHol = EmployeePensHol,
        InactiveYear = InactiveYear,
        Leaver = Leaver,
        SCONRef = SCONRef,
        EndPIWDate = EndPIWDate,
        WaitDays = WaitDays,
        UpdateVersion = UpdateVersion,
        AVCAmountCur = AVCAmountCur,
        AVCAmountHol = AVCAmountHol,
        APCAmountCur = APCAmountCur,
        APCAmountHol = APCAmountHol,
        EmployerAPCAmountCur = EmployerAPCAmountCur,
        EmployerAPCAmountHol = EmployerAPCAmountHol,
        GARRADEXPensionableHrsCur = GARRADEXPensionableHrsCur,
        GARRADEXPensionableHoursHol = GARRADEXPensionableHoursHol,
        Status = Status,
        EBankPostFlag = EBankPostFlag,
        TotalHours = TotalHours,
        TotalPay = TotalPay,
        SelForHistReport = SelForHistReport,
        SAPWks = SAPWks,
        SAPRecovd = SAPRecovd,
        SAPNICComp = SAPNICComp,
        SPPWks = SPPWks,
        ShPPWks = ShPPWks,
        SPPAWks = SPPAWks,
        SPPRecovd = SPPRecovd,
        ShPPRecovd = ShPPRecovd,
        SPPNICComp = SPPNICComp,
        ShPPNICComp = ShPPNICComp,
        FinalPayRun = FinalPayRun,
        IncludeOutstandingSxP = IncludeOutstandingSxP,
        IncludeOutstandingLoans = IncludeOutstandingLoans,
        IncludeOutstandingHolidayFund = IncludeOutstandingHolidayFund,
        SMPWeeksCurrentlyDue = SMPWeeksCurrentlyDue,
        SAPWeeksCurrentlyDue = SAPWeeksCurrentlyDue,
        SPPWeeksCurrentlyDue = SPPWeeksCurrentlyDue,
        ShPPWeeksCurrentlyDue = ShPPWeeksCurrentlyDue,
        SPPAWeeksCurrentlyDue = SPPAWeeksCurrentlyDue,
        NLPostReference = NLPostReference,
        NLBankPostDate = NLBankPostDate,
        NLBankPostReference = NLBankPostReference,
        TotalGross = TotalGross,
        GrossForTax = GrossForTax,
        GrossForTaxTD = GrossForTaxTD,
        GrossForNIC = GrossForNIC,
        FreePayTD = FreePayTD,
        AddPayTD = AddPayTD,
        AdjustTaxPayTD = AdjustTaxPayTD,
        PreTaxPay = PreTaxPay,
        PreTaxDed = PreTaxDed,
        TaxDueTD = TaxDueTD,
        TaxDue = TaxDue,
        KCodeRegLimit = KCodeRegLimit,
        TaxPaid = TaxPaid,
        TaxNotCol = TaxNotCol,
        TaxPaidTD = TaxPaidTD,
        PstTaxPay = PstTaxPay,
        PstTaxDed = PstTaxDed,
        CourtOrders = CourtOrders,
        StdNICEarns = StdNICEarns,
        EmployeeNIC = EmployeeNIC,
        EmployeeNICForPayslip = EmployeeNICForPayslip,
        EmployerNIC = EmployerNIC,
        ConOutNICEarns = ConOutNICEarns,
        ConOutNICEmployee = ConOutNICEmployee,
        NetPay1 = NetPay1,
        CashRndBF = CashRndBF,
        NetPay2 = NetPay2,
        CashRndCF = CashRndCF,
        RndNetPay = RndNetPay,
        TaxCode = TaxCode,
        Wk1BasisFlag = Wk1BasisFlag,
        SSPPaid = SSPPaid,
        SMPPaid = SMPPaid,
        NICat = NICat,
        ConOutFlag = ConOutFlag,
        NICHolNotConOut = NICHolNotConOut,
        EmployerRebate = EmployerRebate,
        NICEarnsToLEL = NICEarnsToLEL,
        NICEarnsToET = NICEarnsToET,
        NICEarnsToUAP = NICEarnsToUAP,
        NICEarnsToUEL = NICEarnsToUEL,
        EmployeeRebate = EmployeeRebate,
        NICEarnsToEeET = NICEarnsToEeET,
        NICEarnsToErET = NICEarnsToErET,
        TaxCreditsCur = TaxCreditsCur,
        TaxCreditsHol = TaxCreditsHol,
        SLRPaymentCur = SLRPaymentCur,
        SLRPaymentHol = SLRPaymentHol,
        PGLRPaymentCur = PGLRPaymentCur,
        PGLRPaymentHol = PGLRPaymentHol,
        StdNICEarnsHol = StdNICEarnsHol,
        TaxRefundWithheld = TaxRefundWithheld,
        PaidTaxRefundWithheld = PaidTaxRefundWithheld,
        EmploymentStatus = EmploymentStatus,
        EmployeeRebatePaid = EmployeeRebatePaid,
        TotalAttachCosts = TotalAttachCosts,
        Pensionable = Pensionable,
        HolidayFundTD = HolidayFundTD,
        HolidayFundPaid = HolidayFundPaid,
        HolidayFundAccrued = HolidayFundAccrued,
        HolidaySchemeRef = HolidaySchemeRef,
        HolidayFundPaidHol = HolidayFundPaidHol,
        HolidayFundAccruedHol = HolidayFundAccruedHol,
        PrimaryRebate = PrimaryRebate,
        SecondaryRebate = SecondaryRebate,
        DirEENICCur = DirEENICCur,
        DirERNICCur = DirERNICCur,
        DirERRebateCur = DirERRebateCur,
        DirEERebateCur = DirEERebateCur,
        DirNICatPrv1 = DirNICatPrv1,
        DirNIContPrv1 = DirNIContPrv1,
        DirEENICPrv1 = DirEENICPrv1,
        DirERNICPrv1 = DirERNICPrv1,
        DirERRebatePrv1 = DirERRebatePrv1,
        DirEERebatePrv1 = DirEERebatePrv1,
        DirEarnsAdjPrv1 = DirEarnsAdjPrv1,
        DirNICatPrv2 = DirNICatPrv2,
        DirNIContPrv2 = DirNIContPrv2,
        DirEENICPrv2 = DirEENICPrv2,
        DirERNICPrv2 = DirERNICPrv2,
        DirERRebatePrv2 = DirERRebatePrv2,
        DirEERebatePrv2 = DirEERebatePrv2,
        DirEarnsAdjPrv2 = DirEarnsAdjPrv2,
        DirNICatPrv3 = DirNICatPrv3,
        DirNIContPrv3 = DirNIContPrv3,
        DirEENICPrv3 = DirEENICPrv3,
        DirERNICPrv3 = DirERNICPrv3,
        DirERRebatePrv3 = DirERRebatePrv3,
        DirEERebatePrv3 = DirEERebatePrv3,
        DirEarnsAdjPrv3 = DirEarnsAdjPrv3,
        RndNetPaySecAcc = RndNetPaySecAcc,
        ManualNI = ManualNI,
        NetForGrossCur = NetForGrossCur,
        NetForGrossHol = NetForGrossHol,
        PayByNet = PayByNet,
        TaxCostOfNetPay = TaxCostOfNetPay,
        NICostOfNetPay = NICostOfNetPay,
        CostOfNetPay = CostOfNetPay,
        TotalLoansPaid = TotalLoansPaid,
        TotalLoansPaidHol = TotalLoansPaidHol,
        SAPPaid = SAPPaid,
        SPPPaid = SPPPaid,
        ShPPPaid = ShPPPaid,
        HolidayFundPaidByEmployer = HolidayFundPaidByEmployer,
        BACSHashRandomString = BACSHashRandomString,
        SalarySacrificeAmount = SalarySacrificeAmount,
        GrossPayForSalarySacrifice = GrossPayForSalarySacrifice,
        UserID = UserID,
        QualifyingEarnings = QualifyingEarnings,
        QualifyingEarningsHol = QualifyingEarningsHol,
        QualifyingEarningsBelowAEThreshold = QualifyingEarningsBelowAEThreshold,
        ForeignTaxCreditCur = ForeignTaxCreditCur,
        ForeignTaxCreditHol = ForeignTaxCreditHol,
        AdjustedTaxPaid = AdjustedTaxPaid,
        StudentLoanPlanType = StudentLoanPlanType,
        TotalBiKPaymentCur = TotalBiKPaymentCur,
        TotalBiKPaymentHol = TotalBiKPaymentHol,
        TotalTaxableBiKPaymentCur = TotalTaxableBiKPaymentCur,
        TotalTaxableBiKPaymentHol = TotalTaxableBiKPaymentHol,
        TotalNiableBiKPaymentCur = TotalNiableBiKPaymentCur,
        TotalNiableBiKPaymentHol = TotalNiableBiKPaymentHol,
        DRPaymentCur = DRPaymentCur,
        DRPaymentHol = DRPaymentHol,
        JobholderStatus = JobholderStatus,
        JobholderStatusText = JobholderStatusText,
        AutoEnrolmentStatus = AutoEnrolmentStatus,
        AutoEnrolmentStatusText = AutoEnrolmentStatusText
      };
    }

    /// <summary>
    /// Starts from 37 and passes the running value by reference into Hash once per property, so
    /// each call receives whatever the previous call left. The method returns the value left by the
    /// last call. Every input is a settable property, so the result can change when any property is
    /// reassigned. An instance used as a key in a Dictionary or HashSet must not be modified while
    /// it is stored there, or lookups can miss it.
    /// </summary>
    public override int GetHashCode()
    {
      // Seed handed to the first Hash call. Changing it, or reordering, adding or removing calls
      // below, can change the value returned for an unchanged object, so hash values kept from
      // before such a change may no longer match.
      var hash = 37;
      // Hash belongs to the base class and receives each property's current value. Null strings
      // and unset nullable values are passed as they are, so Hash's own handling of null decides
      // what an unset property contributes.
      Hash(ref hash, PeriodStart);
      Hash(ref hash, PeriodEnd);
      Hash(ref hash, HistoryRef);
      Hash(ref hash, ProcessDate);
      Hash(ref hash, TaxWeek);
      Hash(ref hash, TaxMonth);
      Hash(ref hash, TaxYearStart);
      Hash(ref hash, PaymentMethod);
      Hash(ref hash, PaymentPeriod);
      Hash(ref hash, ProcessPeriod);
      Hash(ref hash, Manual8Wks);
      Hash(ref hash, NIGross8Wks);
      Hash(ref hash, NLPostFlag);
      Hash(ref hash, NLPostDate);
      Hash(ref hash, OnHoliday);
      Hash(ref hash, HolPrd);
      Hash(ref hash, HolBase);
      Hash(ref hash, HolPay);
      Hash(ref hash, StartPIWDate);
      Hash(ref hash, SSPWks);
      Hash(ref hash, SSPBand);
      Hash(ref hash, SMPWks);
      Hash(ref hash, SMPRecovd);
      Hash(ref hash, SMPNICComp);
      Hash(ref hash, NICHolRecovd);
      Hash(ref hash, RefundFlag);
      Hash(ref hash, ChequeNo);
      Hash(ref hash, EmployerPensCur);
      Hash(ref hash, EmployerPensHol);
      Hash(ref hash, EmployeePensCur);
      Hash(ref hash, EmployeePensHol);
      Hash(ref hash, InactiveYear);
      Hash(ref hash, Leaver);
      Hash(ref hash, SCONRef);
      Hash(ref hash, EndPIWDate);
      Hash(ref hash, WaitDays);
      // UpdateVersion is hashed like any other property, so two instances that differ only in it
      // can produce different hashes.
      Hash(ref hash, UpdateVersion);
      Hash(ref hash, AVCAmountCur);
      Hash(ref hash, AVCAmountHol);
      Hash(ref hash, APCAmountCur);
      Hash(ref hash, APCAmountHol);
      Hash(ref hash, EmployerAPCAmountCur);
      Hash(ref hash, EmployerAPCAmountHol);
      Hash(ref hash, GARRADEXPensionableHrsCur);
      Hash(ref hash, GARRADEXPensionableHoursHol);
      Hash(ref hash, Status);
      Hash(ref hash, EBankPostFlag);
      Hash(ref hash, TotalHours);
      Hash(ref hash, TotalPay);
      Hash(ref hash, SelForHistReport);
      Hash(ref hash, SAPWks);
      Hash(ref hash, SAPRecovd);
      Hash(ref hash, SAPNICComp);
      Hash(ref hash, SPPWks);
      Hash(ref hash, ShPPWks);
      Hash(ref hash, SPPAWks);
      Hash(ref hash, SPPRecovd);
      Hash(ref hash, ShPPRecovd);
      Hash(ref hash, SPPNICComp);
      Hash(ref hash, ShPPNICComp);
      Hash(ref hash, FinalPayRun);
      Hash(ref hash, IncludeOutstandingSxP);
      Hash(ref hash, IncludeOutstandingLoans);
      Hash(ref hash, IncludeOutstandingHolidayFund);
      Hash(ref hash, SMPWeeksCurrentlyDue);
      Hash(ref hash, SAPWeeksCurrentlyDue);
      Hash(ref hash, SPPWeeksCurrentlyDue);
      Hash(ref hash, ShPPWeeksCurrentlyDue);
      Hash(ref hash, SPPAWeeksCurrentlyDue);
      Hash(ref hash, NLPostReference);
      Hash(ref hash, NLBankPostDate);
      Hash(ref hash, NLBankPostReference);
      Hash(ref hash, TotalGross);
      Hash(ref hash, GrossForTax);
      Hash(ref hash, GrossForTaxTD);
      Hash(ref hash, GrossForNIC);
      Hash(ref hash, FreePayTD);
      Hash(ref hash, AddPayTD);
      Hash(ref hash, AdjustTaxPayTD);
      Hash(ref hash, PreTaxPay);
      Hash(ref hash, PreTaxDed);
      Hash(ref hash, TaxDueTD);
      Hash(ref hash, TaxDue);
      Hash(ref hash, KCodeRegLimit);
      Hash(ref hash, TaxPaid);
      Hash(ref hash, TaxNotCol);
      Hash(ref hash, TaxPaidTD);
      Hash(ref hash, PstTaxPay);
      Hash(ref hash, PstTaxDed);
      Hash(ref hash, CourtOrders);
      Hash(ref hash, StdNICEarns);
      Hash(ref hash, EmployeeNIC);
      Hash(ref hash, EmployeeNICForPayslip);
      Hash(ref hash, EmployerNIC);
      Hash(ref hash, ConOutNICEarns);
      Hash(ref hash, ConOutNICEmployee);
      Hash(ref hash, NetPay1);
      Hash(ref hash, CashRndBF);
      Hash(ref hash, NetPay2);
      Hash(ref hash, CashRndCF);
      Hash(ref hash, RndNetPay);
      Hash(ref hash, TaxCode);
      Hash(ref hash, Wk1BasisFlag);
      Hash(ref hash, SSPPaid);
      Hash(ref hash, SMPPaid);
      Hash(ref hash, NICat);
      Hash(ref hash, ConOutFlag);
      Hash(ref hash, NICHolNotConOut);
      Hash(ref hash, EmployerRebate);
      Hash(ref hash, NICEarnsToLEL);
      Hash(ref hash, NICEarnsToET);
      Hash(ref hash, NICEarnsToUAP);
      Hash(ref hash, NICEarnsToUEL);
      Hash(ref hash, EmployeeRebate);
      Hash(ref hash, NICEarnsToEeET);
      Hash(ref hash, NICEarnsToErET);
      Hash(ref hash, TaxCreditsCur);
      Hash(ref hash, TaxCreditsHol);
      Hash(ref hash, SLRPaymentCur);
      Hash(ref hash, SLRPaymentHol);
      Hash(ref hash, PGLRPaymentCur);
      Hash(ref hash, PGLRPaymentHol);
      Hash(ref hash, StdNICEarnsHol);
      Hash(ref hash, TaxRefundWithheld);
      Hash(ref hash, PaidTaxRefundWithheld);
      Hash(ref hash, EmploymentStatus);
      Hash(ref hash, EmployeeRebatePaid);
      Hash(ref hash, TotalAttachCosts);
      Hash(ref hash, Pensionable);
      Hash(ref hash, HolidayFundTD);
      Hash(ref hash, HolidayFundPaid);
      Hash(ref hash, HolidayFundAccrued);
      Hash(ref hash, HolidaySchemeRef);
      Hash(ref hash, HolidayFundPaidHol);
      Hash(ref hash, HolidayFundAccruedHol);
      Hash(ref hash, PrimaryRebate);
      Hash(ref hash, SecondaryRebate);
      Hash(ref hash, DirEENICCur);
      Hash(ref hash, DirERNICCur);
      Hash(ref hash, DirERRebateCur);
      Hash(ref hash, DirEERebateCur);
      Hash(ref hash, DirNICatPrv1);
      Hash(ref hash, DirNIContPrv1);
      Hash(ref hash, DirEENICPrv1);
      Hash(ref hash, DirERNICPrv1);
      Hash(ref hash, DirERRebatePrv1);
      Hash(ref hash, DirEERebatePrv1);
      Hash(ref hash, DirEarnsAdjPrv1);
      Hash(ref hash, DirNICatPrv2);
      Hash(ref hash, DirNIContPrv2);
      Hash(ref hash, DirEENICPrv2);
      Hash(ref hash, DirERNICPrv2);
      Hash(ref hash, DirERRebatePrv2);
      Hash(ref hash, DirEERebatePrv2);
      Hash(ref hash, DirEarnsAdjPrv2);
      Hash(ref hash, DirNICatPrv3);
      Hash(ref hash, DirNIContPrv3);
      Hash(ref hash, DirEENICPrv3);
      Hash(ref hash, DirERNICPrv3);
      Hash(ref hash, DirERRebatePrv3);
      Hash(ref hash, DirEERebatePrv3);
      Hash(ref hash, DirEarnsAdjPrv3);
      Hash(ref hash, RndNetPaySecAcc);
      Hash(ref hash, ManualNI);
      Hash(ref hash, NetForGrossCur);
      Hash(ref hash, NetForGrossHol);
      Hash(ref hash, PayByNet);
      Hash(ref hash, TaxCostOfNetPay);
      Hash(ref hash, NICostOfNetPay);
      Hash(ref hash, CostOfNetPay);
      Hash(ref hash, TotalLoansPaid);
      Hash(ref hash, TotalLoansPaidHol);
      Hash(ref hash, SAPPaid);
      Hash(ref hash, SPPPaid);
      Hash(ref hash, ShPPPaid);
      Hash(ref hash, HolidayFundPaidByEmployer);
      // BACSHashRandomString is hashed as an ordinary String value. This class neither creates nor
      // checks its content.
      Hash(ref hash, BACSHashRandomString);
      Hash(ref hash, SalarySacrificeAmount);
      Hash(ref hash, GrossPayForSalarySacrifice);
      Hash(ref hash, UserID);
      Hash(ref hash, QualifyingEarnings);
      Hash(ref hash, QualifyingEarningsHol);
      Hash(ref hash, QualifyingEarningsBelowAEThreshold);
      Hash(ref hash, ForeignTaxCreditCur);
      Hash(ref hash, ForeignTaxCreditHol);
      Hash(ref hash, AdjustedTaxPaid);
      Hash(ref hash, StudentLoanPlanType);
      Hash(ref hash, TotalBiKPaymentCur);
      Hash(ref hash, TotalBiKPaymentHol);
      Hash(ref hash, TotalTaxableBiKPaymentCur);
      Hash(ref hash, TotalTaxableBiKPaymentHol);
      Hash(ref hash, TotalNiableBiKPaymentCur);
      Hash(ref hash, TotalNiableBiKPaymentHol);
      Hash(ref hash, DRPaymentCur);
      Hash(ref hash, DRPaymentHol);
      Hash(ref hash, JobholderStatus);
      Hash(ref hash, JobholderStatusText);
      Hash(ref hash, AutoEnrolmentStatus);
      // Last call. It matches the last property declared and the last assignment in Clone, so
      // properties appended at the end of the list belong after this line too.
      Hash(ref hash, AutoEnrolmentStatusText);
      // Any overflow from Hash is already folded into this int; the method adds no further mixing
      // before returning it.
      return hash;
    }

    #region Declared accessors

    /// <summary>
    /// PeriodStart, PeriodEnd and ProcessDate are the only non-nullable properties. When unset they
    /// read DateTime.MinValue rather than null, so a null test cannot detect a missing value here.
    /// </summary>
    public virtual DateTime PeriodStart { get; set; }
    public virtual DateTime PeriodEnd { get; set; }
    /// <summary>
    /// String properties such as this one start as null. Clone copies the reference, and since
    /// String is immutable, changing the text means assigning a new string, which never touches the
    /// other instance.
    /// </summary>
    public virtual String HistoryRef { get; set; }
    public virtual DateTime ProcessDate { get; set; }
    /// <summary>
    /// Int16? holds whole numbers from -32768 to 32767. Assigning a wider int needs an explicit
    /// cast, which wraps silently in an unchecked context (40000 becomes -25536) and throws
    /// OverflowException in a checked one.
    /// </summary>
    public virtual Int16? TaxWeek { get; set; }
    public virtual Int16? TaxMonth { get; set; }
    public virtual Int16? TaxYearStart { get; set; }
    public virtual String PaymentMethod { get; set; }
    public virtual String PaymentPeriod { get; set; }
    public virtual Int16? ProcessPeriod { get; set; }
    public virtual Int32? Manual8Wks { get; set; }
    /// <summary>
    /// Double? values are binary floating point. 0.1 is held approximately, so a total of 0.1 + 0.2
    /// compares unequal to 0.3 in exact comparisons.
    /// </summary>
    public virtual Double? NIGross8Wks { get; set; }
    public virtual Int32? NLPostFlag { get; set; }
    /// <summary>
    /// Unlike the three dates above, NLPostDate and the other DateTime? properties read null when
    /// unset.
    /// </summary>
    public virtual DateTime? NLPostDate { get; set; }
    public virtual Int32? OnHoliday { get; set; }
    public virtual Int16? HolPrd { get; set; }
    public virtual Double? HolBase { get; set; }
    public virtual Double? HolPay { get; set; }
    public virtual DateTime? StartPIWDate { get; set; }
    /// <summary>
    /// SSPWks and the other week counts in this class are Double?, so they can hold fractional
    /// values such as 2.5. SSPBand and WaitDays beside them are Int16? and hold whole numbers only.
    /// </summary>
    public virtual Double? SSPWks { get; set; }
    public virtual Int16? SSPBand { get; set; }
    public virtual Double? SMPWks { get; set; }
    public virtual Double? SMPRecovd { get; set; }
    public virtual Double? SMPNICComp { get; set; }
    public virtual Double? NICHolRecovd { get; set; }
    /// <summary>
    /// RefundFlag is Int16?, while NLPostFlag, OnHoliday and the other Int32? properties are wider.
    /// Values copied between the two kinds need the cast rules noted at TaxWeek.
    /// </summary>
    public virtual Int16? RefundFlag { get; set; }
    public virtual String ChequeNo { get; set; }
    /// <summary>
    /// Properties ending Cur and Hol come in pairs throughout the list. Nothing in this class links
    /// one member of a pair to the other; each is stored, copied and hashed on its own.
    /// </summary>
    public virtual Double? EmployerPensCur { get; set; }
    public virtual Double? EmployerPensHol { get; set; }
    public virtual Double? EmployeePensCur { get; set; }
    public virtual Double? EmployeePensHol { get; set; }
    public virtual Int32? InactiveYear { get; set; }
    public virtual Int32? Leaver { get; set; }
    public virtual String SCONRef { get; set; }
    public virtual DateTime? EndPIWDate { get; set; }
    public virtual Int16? WaitDays { get; set; }
    /// <summary>
    /// Nothing in this class increments or checks UpdateVersion. Clone copies it unchanged, so a
    /// clone carries the same UpdateVersion as its source.
    /// </summary>
    public virtual Int16? UpdateVersion { get; set; }
    public virtual Double? AVCAmountCur { get; set; }
    public virtual Double? AVCAmountHol { get; set; }
    public virtual Double? APCAmountCur { get; set; }
    public virtual Double? APCAmountHol { get; set; }
    public virtual Double? EmployerAPCAmountCur { get; set; }
    public virtual Double? EmployerAPCAmountHol { get; set; }
    public virtual Double? GARRADEXPensionableHrsCur { get; set; }
    public virtual Double? GARRADEXPensionableHoursHol { get; set; }
    /// <summary>
    /// Status and EBankPostFlag are plain Int32? values. No set of allowed values is enforced here,
    /// so any int, or null, is accepted.
    /// </summary>
    public virtual Int32? Status { get; set; }
    public virtual Int32? EBankPostFlag { get; set; }
    public virtual Double? TotalHours { get; set; }
    public virtual Double? TotalPay { get; set; }
    public virtual Int32? SelForHistReport { get; set; }
    /// <summary>
    /// The SAP, SPP, ShPP and SPPA groups that follow repeat one shape of Double? members. Each
    /// member is independent, and none is computed from another in this class.
    /// </summary>
    public virtual Double? SAPWks { get; set; }
    public virtual Double? SAPRecovd { get; set; }
    public virtual Double? SAPNICComp { get; set; }
    public virtual Double? SPPWks { get; set; }
    public virtual Double? ShPPWks { get; set; }
    public virtual Double? SPPAWks { get; set; }
    public virtual Double? SPPRecovd { get; set; }
    public virtual Double? ShPPRecovd { get; set; }
    public virtual Double? SPPNICComp { get; set; }
    public virtual Double? ShPPNICComp { get; set; }
    public virtual Int32? FinalPayRun { get; set; }
    public virtual Int32? IncludeOutstandingSxP { get; set; }
    public virtual Int32? IncludeOutstandingLoans { get; set; }
    public virtual Int32? IncludeOutstandingHolidayFund { get; set; }
    /// <summary>
    /// SMPWeeksCurrentlyDue and its four siblings are Double?, so like the other week counts they
    /// accept fractions and null.
    /// </summary>
    public virtual Double? SMPWeeksCurrentlyDue { get; set; }
    public virtual Double? SAPWeeksCurrentlyDue { get; set; }
    public virtual Double? SPPWeeksCurrentlyDue { get; set; }
    public virtual Double? ShPPWeeksCurrentlyDue { get; set; }
    public virtual Double? SPPAWeeksCurrentlyDue { get; set; }
    public virtual String NLPostReference { get; set; }
    public virtual DateTime? NLBankPostDate { get; set; }
    public virtual String NLBankPostReference { get; set; }
    /// <summary>
    /// TotalGross and the gross, pay and tax figures after it are stored exactly as assigned. This
    /// class never sums or derives one from the others, so whatever writes them is responsible for
    /// keeping them consistent.
    /// </summary>
    public virtual Double? TotalGross { get; set; }
    public virtual Double? GrossForTax { get; set; }
    public virtual Double? GrossForTaxTD { get; set; }
    public virtual Double? GrossForNIC { get; set; }
    public virtual Double? FreePayTD { get; set; }
    public virtual Double? AddPayTD { get; set; }
    public virtual Double? AdjustTaxPayTD { get; set; }
    public virtual Double? PreTaxPay { get; set; }
    public virtual Double? PreTaxDed { get; set; }
    public virtual Double? TaxDueTD { get; set; }
    public virtual Double? TaxDue { get; set; }
    public virtual Double? KCodeRegLimit { get; set; }
    public virtual Double? TaxPaid { get; set; }
    public virtual Double? TaxNotCol { get; set; }
    public virtual Double? TaxPaidTD { get; set; }
    public virtual Double? PstTaxPay { get; set; }
    public virtual Double? PstTaxDed { get; set; }
    public virtual Double? CourtOrders { get; set; }
    public virtual Double? StdNICEarns { get; set; }
    public virtual Double? EmployeeNIC { get; set; }
    public virtual Double? EmployeeNICForPayslip { get; set; }
    public virtual Double? EmployerNIC { get; set; }
    public virtual Double? ConOutNICEarns { get; set; }
    public virtual Double? ConOutNICEmployee { get; set; }
    /// <summary>
    /// NetPay1, CashRndBF, NetPay2, CashRndCF and RndNetPay are separate stored values. No rounding
    /// or carrying between them happens in this class.
    /// </summary>
    public virtual Double? NetPay1 { get; set; }
    public virtual Double? CashRndBF { get; set; }
    public virtual Double? NetPay2 { get; set; }
    public virtual Double? CashRndCF { get; set; }
    public virtual Double? RndNetPay { get; set; }
    /// <summary>
    /// TaxCode is kept as a String with no parsing or format check here, so an empty string and
    /// null remain distinct values.
    /// </summary>
    public virtual String TaxCode { get; set; }
    public virtual Int32? Wk1BasisFlag { get; set; }
    public virtual Double? SSPPaid { get; set; }
    public virtual Double? SMPPaid { get; set; }
    /// <summary>
    /// NICat is also a free String. The Dir groups below hold values of the same type in
    /// DirNICatPrv1 to DirNICatPrv3.
    /// </summary>
    public virtual String NICat { get; set; }
    public virtual Int32? ConOutFlag { get; set; }
    public virtual Double? NICHolNotConOut { get; set; }
    public virtual Double? EmployerRebate { get; set; }
    /// <summary>
    /// The four NICEarnsTo properties and the Ee and Er variants below are independent Double?
    /// values. Their relative sizes are not checked here, so any combination, including null, can
    /// be stored.
    /// </summary>
    public virtual Double? NICEarnsToLEL { get; set; }
    public virtual Double? NICEarnsToET { get; set; }
    public virtual Double? NICEarnsToUAP { get; set; }
    public virtual Double? NICEarnsToUEL { get; set; }
    public virtual Double? EmployeeRebate { get; set; }
    public virtual Double? NICEarnsToEeET { get; set; }
    public virtual Double? NICEarnsToErET { get; set; }
    public virtual Double? TaxCreditsCur { get; set; }
    public virtual Double? TaxCreditsHol { get; set; }
    public virtual Double? SLRPaymentCur { get; set; }
    public virtual Double? SLRPaymentHol { get; set; }
    public virtual Double? PGLRPaymentCur { get; set; }
    public virtual Double? PGLRPaymentHol { get; set; }
    public virtual Double? StdNICEarnsHol { get; set; }
    public virtual Double? TaxRefundWithheld { get; set; }
    public virtual Double? PaidTaxRefundWithheld { get; set; }
    /// <summary>
    /// EmploymentStatus is Int16? rather than Int32?, so values beyond the Int16 range cannot be
    /// stored in it.
    /// </summary>
    public virtual Int16? EmploymentStatus { get; set; }
    public virtual Double? EmployeeRebatePaid { get; set; }
    public virtual Double? TotalAttachCosts { get; set; }
    public virtual Double? Pensionable { get; set; }
    public virtual Double? HolidayFundTD { get; set; }
    public virtual Double? HolidayFundPaid { get; set; }
    public virtual Double? HolidayFundAccrued { get; set; }
    /// <summary>
    /// HolidaySchemeRef is an Int32? even though other properties ending Ref are Strings. Values
    /// copied between them need a conversion, not a plain assignment.
    /// </summary>
    public virtual Int32? HolidaySchemeRef { get; set; }
    public virtual Double? HolidayFundPaidHol { get; set; }
    public virtual Double? HolidayFundAccruedHol { get; set; }
    public virtual Double? PrimaryRebate { get; set; }
    public virtual Double? SecondaryRebate { get; set; }
    /// <summary>
    /// The four Dir values ending Cur stand alone. The three numbered groups that follow each add a
    /// String and an Int32? ahead of their Double? values.
    /// </summary>
    public virtual Double? DirEENICCur { get; set; }
    public virtual Double? DirERNICCur { get; set; }
    public virtual Double? DirERRebateCur { get; set; }
    public virtual Double? DirEERebateCur { get; set; }
    /// <summary>
    /// Three parallel groups ending Prv1, Prv2 and Prv3 start here. Each has seven members in the
    /// same order and types: one String, one Int32? and five Double? values. Changing one group's
    /// shape needs the same change in the other two, in Clone and in GetHashCode to keep them
    /// aligned.
    /// </summary>
    public virtual String DirNICatPrv1 { get; set; }
    public virtual Int32? DirNIContPrv1 { get; set; }
    public virtual Double? DirEENICPrv1 { get; set; }
    public virtual Double? DirERNICPrv1 { get; set; }
    public virtual Double? DirERRebatePrv1 { get; set; }
    public virtual Double? DirEERebatePrv1 { get; set; }
    public virtual Double? DirEarnsAdjPrv1 { get; set; }
    /// <summary>
    /// Second numbered group, laid out exactly like the Prv1 group above.
    /// </summary>
    public virtual String DirNICatPrv2 { get; set; }
    public virtual Int32? DirNIContPrv2 { get; set; }
    public virtual Double? DirEENICPrv2 { get; set; }
    public virtual Double? DirERNICPrv2 { get; set; }
    public virtual Double? DirERRebatePrv2 { get; set; }
    public virtual Double? DirEERebatePrv2 { get; set; }
    public virtual Double? DirEarnsAdjPrv2 { get; set; }
    /// <summary>
    /// Third numbered group, laid out exactly like the Prv1 and Prv2 groups.
    /// </summary>
    public virtual String DirNICatPrv3 { get; set; }
    public virtual Int32? DirNIContPrv3 { get; set; }
    public virtual Double? DirEENICPrv3 { get; set; }
    public virtual Double? DirERNICPrv3 { get; set; }
    public virtual Double? DirERRebatePrv3 { get; set; }
    public virtual Double? DirEERebatePrv3 { get; set; }
    public virtual Double? DirEarnsAdjPrv3 { get; set; }
    public virtual Double? RndNetPaySecAcc { get; set; }
    /// <summary>
    /// ManualNI and PayByNet are Int32? values that sit next to Double? amounts. This class reads
    /// neither to decide how any other value is stored.
    /// </summary>
    public virtual Int32? ManualNI { get; set; }
    public virtual Double? NetForGrossCur { get; set; }
    public virtual Double? NetForGrossHol { get; set; }
    public virtual Int32? PayByNet { get; set; }
    /// <summary>
    /// TaxCostOfNetPay, NICostOfNetPay and CostOfNetPay are stored independently. CostOfNetPay is
    /// not computed as a sum of the other two here.
    /// </summary>
    public virtual Double? TaxCostOfNetPay { get; set; }
    public virtual Double? NICostOfNetPay { get; set; }
    public virtual Double? CostOfNetPay { get; set; }
    public virtual Double? TotalLoansPaid { get; set; }
    public virtual Double? TotalLoansPaidHol { get; set; }
    public virtual Double? SAPPaid { get; set; }
    public virtual Double? SPPPaid { get; set; }
    public virtual Double? ShPPPaid { get; set; }
    public virtual Double? HolidayFundPaidByEmployer { get; set; }
    /// <summary>
    /// BACSHashRandomString is an ordinary String property here. It starts as null, and Clone gives
    /// the copy the same text.
    /// </summary>
    public virtual String BACSHashRandomString { get; set; }
    public virtual Double? SalarySacrificeAmount { get; set; }
    public virtual Double? GrossPayForSalarySacrifice { get; set; }
    /// <summary>
    /// UserID is an Int32? and may be null. Nothing in this class ties it to State or to the
    /// identifier type.
    /// </summary>
    public virtual Int32? UserID { get; set; }
    public virtual Double? QualifyingEarnings { get; set; }
    public virtual Double? QualifyingEarningsHol { get; set; }
    public virtual Double? QualifyingEarningsBelowAEThreshold { get; set; }
    public virtual Double? ForeignTaxCreditCur { get; set; }
    public virtual Double? ForeignTaxCreditHol { get; set; }
    public virtual Double? AdjustedTaxPaid { get; set; }
    /// <summary>
    /// StudentLoanPlanType stores a bare Int32?. This class attaches no meaning to particular
    /// values and rejects none.
    /// </summary>
    public virtual Int32? StudentLoanPlanType { get; set; }
    /// <summary>
    /// The BiK figures come as Cur and Hol pairs split into total, taxable and Niable amounts. This
    /// class does not check that the taxable or Niable amount stays within the total.
    /// </summary>
    public virtual Double? TotalBiKPaymentCur { get; set; }
    public virtual Double? TotalBiKPaymentHol { get; set; }
    public virtual Double? TotalTaxableBiKPaymentCur { get; set; }
    public virtual Double? TotalTaxableBiKPaymentHol { get; set; }
    public virtual Double? TotalNiableBiKPaymentCur { get; set; }
    public virtual Double? TotalNiableBiKPaymentHol { get; set; }
    public virtual Double? DRPaymentCur { get; set; }
    public virtual Double? DRPaymentHol { get; set; }
    /// <summary>
    /// JobholderStatus and AutoEnrolmentStatus each have a text property beside them. The class
    /// does not derive either one from the other, so whatever writes these must set the number and
    /// the text together.
    /// </summary>
    public virtual Int16? JobholderStatus { get; set; }
    public virtual String JobholderStatusText { get; set; }
    public virtual Int16? AutoEnrolmentStatus { get; set; }
    /// <summary>
    /// Last declared property. It is also the last assignment in Clone and the last Hash call, so
    /// new properties appended here go at the end of both lists as well.
    /// </summary>
    public virtual String AutoEnrolmentStatusText { get; set; }

    #endregion
  }
}
