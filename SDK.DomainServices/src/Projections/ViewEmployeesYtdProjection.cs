/*
 * Holds one employee's year-to-date payroll figures as a projection over ViewEmployeesYtdEntity,
 * keyed by ViewEmployeesYtdIdentifier through the generic base class. Its state is a long flat
 * list of settable properties, most of them double? money or week amounts, with a few strings,
 * ints and one DateTime. Clone builds a new projection on the same IState and copies each property
 * across. GetHashCode passes the same properties, in declaration order, to the base Hash. Any
 * property added to the class must also be added to both member lists; otherwise a copy loses the
 * value and the hash ignores it.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using Interfaces;

    public class ViewEmployeesYtdProjection : BaseProjectedDomainEntity<ViewEmployeesYtdIdentifier>
    {
        /// <summary>
        /// Forwards the caller's IState to the base and sets nothing else. Every nullable property
        /// therefore starts as null, and EndOfTaxYear, the only non-nullable property, starts as
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public ViewEmployeesYtdProjection(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns a fixed entity type, not one read from any property, so every instance reports
        /// the same type whatever its contents.
        /// </summary>
        public override Type EntityType => typeof(ViewEmployeesYtdEntity);

        /// <summary>
        /// P45Gross and P45Tax open the list; like most of the monetary fields below, they are
        /// double?, so null marks an absent figure and any stored amount is kept as binary floating
        /// point rather than decimal.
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
        /// SSPWks holds a week count as double?, so fractional weeks are representable. SSPPaid
        /// sits beside SSPPaidTD as a separate property; nothing in this class links the two.
        /// </summary>
        public virtual double? SSPWks { get; set; }

        public virtual double? SSPPaid { get; set; }

        /// <summary>
        /// The SMP fields form a four-part group of paid, recovered, NIC compensation and weeks.
        /// The same four-part shape repeats below for SPP, ShPP and SAP, each group as separate
        /// properties.
        /// </summary>
        public virtual double? SMPPaidTD { get; set; }

        public virtual double? SMPRecovdTD { get; set; }

        public virtual double? SMPNICCompTD { get; set; }

        public virtual double? SMPWks { get; set; }

        public virtual double? PensnEmployeeTD { get; set; }

        public virtual double? PensnEmployerTD { get; set; }

        public virtual double? HolPayTD { get; set; }

        public virtual double? NetPayTD { get; set; }

        /// <summary>
        /// CashRndBF is a plain double? like its neighbours; nothing here limits its sign or range.
        /// </summary>
        public virtual double? CashRndBF { get; set; }

        public virtual double? Class1ACars { get; set; }

        public virtual double? Class1AFuel { get; set; }

        public virtual double? AVCAmountTD { get; set; }

        public virtual double? EmployeeAPCAmountTD { get; set; }

        public virtual double? EmployerAPCAmountTD { get; set; }

        public virtual double? PensionableTD { get; set; }

        public virtual double? QualifyingEarningsTD { get; set; }

        public virtual double? GARRADEXPensionableHoursTD { get; set; }

        public virtual double? EmployerRebate { get; set; }

        public virtual double? EmployeeRebate { get; set; }

        /// <summary>
        /// The four NICEarnsTo properties are repeated later with an AsEE suffix; the two sets are
        /// independent properties, and this class never computes one from the other.
        /// </summary>
        public virtual double? NICEarnsToLEL { get; set; }

        public virtual double? NICEarnsToET { get; set; }

        public virtual double? NICEarnsToUAP { get; set; }

        public virtual double? NICEarnsToUEL { get; set; }

        public virtual double? SLRPaidTD { get; set; }

        public virtual double? PGLRPaidTD { get; set; }

        /// <summary>
        /// TaxRefundsWithheldTD and TaxRefundsWithheldPrev are kept as two separate values; nothing
        /// here moves one into the other.
        /// </summary>
        public virtual double? TaxRefundsWithheldTD { get; set; }

        public virtual double? TaxRefundsWithheldPrev { get; set; }

        public virtual double? HolidayFund { get; set; }

        /// <summary>
        /// DirNICatCurrent is one of the four string properties in the class, alongside
        /// DirNICatPrv1, DirNICatPrv2 and DirNICatPrv3. It opens a seven-field block with the Cur
        /// suffix: one string and six double? amounts.
        /// </summary>
        public virtual string DirNICatCurrent { get; set; }

        public virtual double? DirGrossCur { get; set; }

        public virtual double? DirEarnsCur { get; set; }

        public virtual double? DirEENICCur { get; set; }

        public virtual double? DirERNICCur { get; set; }

        public virtual double? DirERRebateCur { get; set; }

        public virtual double? DirEERebateCur { get; set; }

        /// <summary>
        /// Repeats the seven-field Cur block with the Prv1 suffix, using the same types in the same
        /// order; the Prv2 and Prv3 blocks below follow the same pattern.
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
        /// The AsEE block has the six double? amounts of the Dir blocks but no DirNICat string.
        /// </summary>
        public virtual double? DirGrossAsEE { get; set; }

        public virtual double? DirEarnsAsEE { get; set; }

        public virtual double? DirEENICAsEE { get; set; }

        public virtual double? DirERNICAsEE { get; set; }

        public virtual double? DirERRebateAsEE { get; set; }

        public virtual double? DirEERebateAsEE { get; set; }

        /// <summary>
        /// These four AsEE values match the NICEarnsTo properties above in name and type.
        /// </summary>
        public virtual double? NICEarnsToLELAsEE { get; set; }

        public virtual double? NICEarnsToETAsEE { get; set; }

        public virtual double? NICEarnsToUAPAsEE { get; set; }

        public virtual double? NICEarnsToUELAsEE { get; set; }

        /// <summary>
        /// DirHasAPP is int? rather than bool, so it has three states: null, zero and any other
        /// stored integer.
        /// </summary>
        public virtual int? DirHasAPP { get; set; }

        public virtual double? TotLoans { get; set; }

        /// <summary>
        /// The SPP group has the same four-part shape as SMP; SPPAWks further down stands alone and
        /// has no paid, recovered or compensation partners.
        /// </summary>
        public virtual double? SPPPaidTD { get; set; }

        public virtual double? SPPRecovdTD { get; set; }

        public virtual double? SPPNICCompTD { get; set; }

        public virtual double? SPPWks { get; set; }

        public virtual double? ShPPPaidTD { get; set; }

        public virtual double? ShPPRecovdTD { get; set; }

        public virtual double? ShPPNICCompTD { get; set; }

        public virtual double? ShPPWks { get; set; }

        /// <summary>
        /// SPPAWks sits between the ShPP and SAP groups as a lone double? week figure.
        /// </summary>
        public virtual double? SPPAWks { get; set; }

        public virtual double? SAPPaidTD { get; set; }

        public virtual double? SAPRecovdTD { get; set; }

        public virtual double? SAPNICCompTD { get; set; }

        public virtual double? SAPWks { get; set; }

        /// <summary>
        /// EndOfTaxYear is the only non-nullable property, so an unset value is DateTime.MinValue
        /// rather than null. TaxYearStart, just below, is an int?, not a date, and nothing in this
        /// class keeps the two consistent.
        /// </summary>
        public virtual DateTime EndOfTaxYear { get; set; }

        public virtual int? TaxYearStart { get; set; }

        public virtual double? HolidayFundPaidByEmployer { get; set; }

        public virtual double? WidowOrphans { get; set; }

        public virtual double? EmployerCostTD { get; set; }

        public virtual double? SalarySacrificeTD { get; set; }

        public virtual double? SalarySacrificeDeductionAmountTD { get; set; }

        /// <summary>
        /// ForeignTaxCreditTD and AdjustedTaxPaidTD are stored as given; this class does not derive
        /// either one from TotalTaxTD or any other field.
        /// </summary>
        public virtual double? ForeignTaxCreditTD { get; set; }

        public virtual double? AdjustedTaxPaidTD { get; set; }

        /// <summary>
        /// The three BiK totals are separate properties; nothing here requires the taxable or
        /// NIable amount to be at most the total.
        /// </summary>
        public virtual double? TotalBiKPaymentTD { get; set; }

        public virtual double? TotalTaxableBiKPaymentTD { get; set; }

        public virtual double? TotalNiableBiKPaymentTD { get; set; }

        public virtual double? DRPaidTD { get; set; }

        public virtual double? DRNiablePaidTD { get; set; }

        /// <summary>
        /// UserID is an int? stored alongside the payroll figures, and it is copied and hashed the
        /// same way they are.
        /// </summary>
        public virtual int? UserID { get; set; }

        /// <summary>
        /// Creates a new projection on this instance's State and assigns each property from this
        /// one, in declaration order. The nullable numbers and the DateTime are value types, so the
        /// copy holds its own values. The DirNICat strings are immutable, so the copy and the
        /// original can share the same string objects without one affecting the other. The return
        /// type is object, so callers must cast.
        /// </summary>
        public override object Clone()
        {
            return new ViewEmployeesYtdProjection(State)
                       {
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
                           GARRADEXPensionableHoursTD = GARRADEXPensionableHoursTD,
                           EmployerRebate = EmployerRebate,
                           EmployeeRebate = EmployeeRebate,
                           NICEarnsToLEL = NICEarnsToLEL,
                           NICEarnsToET = NICEarnsToET,
                           NICEarnsToUAP = NICEarnsToUAP,
                           NICEarnsToUEL = NICEarnsToUEL,
                           SLRPaidTD = SLRPaidTD,
                           PGLRPaidTD = PGLRPaidTD,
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
                           ShPPPaidTD = ShPPPaidTD,
                           ShPPRecovdTD = ShPPRecovdTD,
                           ShPPNICCompTD = ShPPNICCompTD,
                           ShPPWks = ShPPWks,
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
                           SalarySacrificeTD = SalarySacrificeTD,
                           SalarySacrificeDeductionAmountTD = SalarySacrificeDeductionAmountTD,
                           ForeignTaxCreditTD = ForeignTaxCreditTD,
                           AdjustedTaxPaidTD = AdjustedTaxPaidTD,
                           TotalBiKPaymentTD = TotalBiKPaymentTD,
                           TotalTaxableBiKPaymentTD = TotalTaxableBiKPaymentTD,
                           TotalNiableBiKPaymentTD = TotalNiableBiKPaymentTD,
                           DRPaidTD = DRPaidTD,
                           DRNiablePaidTD = DRNiablePaidTD,
                           UserID = UserID
                       };
        }

        /// <summary>
        /// Seeds the running value with 37, then passes it by ref to the base Hash once per
        /// property, in declaration order, so each call builds on the result of the one before.
        /// Only the properties listed here feed the hash; State, EntityType and the identifier are
        /// not passed in.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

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
            Hash(ref hash, GARRADEXPensionableHoursTD);
            Hash(ref hash, EmployerRebate);
            Hash(ref hash, EmployeeRebate);
            Hash(ref hash, NICEarnsToLEL);
            Hash(ref hash, NICEarnsToET);
            Hash(ref hash, NICEarnsToUAP);
            Hash(ref hash, NICEarnsToUEL);
            Hash(ref hash, SLRPaidTD);
            Hash(ref hash, PGLRPaidTD);
            Hash(ref hash, TaxRefundsWithheldTD);
            Hash(ref hash, TaxRefundsWithheldPrev);
            Hash(ref hash, HolidayFund);
            // The DirNICat strings go through the same Hash call as the numeric fields, and so do
            // their null values.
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
            Hash(ref hash, ShPPPaidTD);
            Hash(ref hash, ShPPRecovdTD);
            Hash(ref hash, ShPPNICCompTD);
            Hash(ref hash, ShPPWks);
            Hash(ref hash, SPPAWks);
            Hash(ref hash, SAPPaidTD);
            Hash(ref hash, SAPRecovdTD);
            Hash(ref hash, SAPNICCompTD);
            Hash(ref hash, SAPWks);
            // EndOfTaxYear is hashed even when it was never set, in which case the value passed is
            // DateTime.MinValue.
            Hash(ref hash, EndOfTaxYear);
            Hash(ref hash, TaxYearStart);
            Hash(ref hash, HolidayFundPaidByEmployer);
            Hash(ref hash, WidowOrphans);
            Hash(ref hash, EmployerCostTD);
            Hash(ref hash, SalarySacrificeTD);
            Hash(ref hash, SalarySacrificeDeductionAmountTD);
            Hash(ref hash, ForeignTaxCreditTD);
            Hash(ref hash, AdjustedTaxPaidTD);
            Hash(ref hash, TotalBiKPaymentTD);
            Hash(ref hash, TotalTaxableBiKPaymentTD);
            Hash(ref hash, TotalNiableBiKPaymentTD);
            Hash(ref hash, DRPaidTD);
            Hash(ref hash, DRNiablePaidTD);
            // UserID is the last value folded in, so two projections with identical payroll
            // figures but different UserID values are still fed different inputs.
            Hash(ref hash, UserID);

            return hash;
        }
    }
}
