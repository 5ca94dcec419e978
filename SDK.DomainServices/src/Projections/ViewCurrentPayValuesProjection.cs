/*
 * Maps one database row onto an object whose public properties each carry a ColumnAttribute naming
 * the column and its database type, with value types held as nullable so a NULL column stays
 * distinct from zero. The class derives from BaseProjectedDomainEntity, with
 * ViewCurrentPayValuesIdentifier as its generic argument. It takes an IState in its constructor
 * and hands it straight to the base, and it reports ViewCurrentPayValuesEntity as its entity type.
 * GetHashCode folds the property values into one int through Hash, and Clone builds a new instance
 * on the same State with the property values copied across. A property added here has to be added
 * to both of those lists to take part in hashing and cloning.
 */
using SDK.DomainServices.Interfaces;
using LinqSpecs;using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
#pragma warning disable CR2000
namespace SDK.DomainServices.Projections
{
   /// <summary>
   /// Holds no logic beyond storage, hashing and cloning: every column is a public virtual
   /// auto-property with a getter and setter, so any caller can change any value at any time.
   /// Nothing in the class checks ranges, cross-field consistency or required values. A row with
   /// every column NULL yields an instance whose properties are all null, and it is still a valid
   /// object here.
   /// </summary>
   public class ViewCurrentPayValuesProjection : BaseProjectedDomainEntity<ViewCurrentPayValuesIdentifier>
    {
        /// <summary>
        /// The constructor has an empty body; all setup is whatever the base constructor does with
        /// state. Properties start at their defaults, which is null for every one of them because
        /// each is nullable or a string. They get values only through the setters, for example from
        /// the object initializer that Clone uses.
        /// </summary>
        public ViewCurrentPayValuesProjection(IState state) : base(state) { }
        /// <summary>
        /// Overrides the base EntityType member to report ViewCurrentPayValuesEntity, not this
        /// projection class. Each read returns the same Type object, since typeof yields one
        /// instance per type. Code that dispatches on EntityType will treat this projection as
        /// standing for that entity type.
        /// </summary>
        public override System.Type EntityType => typeof(ViewCurrentPayValuesEntity);
        /// <summary>
        /// ColumnAttribute from System.ComponentModel.DataAnnotations.Schema binds the property to
        /// the named column and records its store type. A smallint column maps to Int16, whose
        /// range runs from -32768 to 32767. A stored value outside that range cannot reach this
        /// property without a conversion error. Null means the column held NULL.
        /// </summary>
        [Column("ProcessPeriod", TypeName = "smallint")]
        public virtual Int16? ProcessPeriod { get; set; }
        /// <summary>
        /// Columns typed as float are double-precision binary floating point on the database side
        /// and map to Double here, so decimal amounts are not always held exactly. For example, 0.1
        /// + 0.2 is 0.30000000000000004 as a Double, not 0.3, so compare such amounts with a
        /// tolerance rather than ==. A null value stays null and is not read as 0.0; callers that
        /// want zero must say so, for example with ?? 0.
        /// </summary>
        [Column("TotalGross", TypeName = "float")]
        public virtual Double? TotalGross { get; set; }
        [Column("GrossForTax", TypeName = "float")]
        public virtual Double? GrossForTax { get; set; }
        /// <summary>
        /// The names in this class are used exactly as the columns are named. No property here is
        /// computed from another: any total that might be expected to match a sum of other columns
        /// is simply whatever value was loaded or set, and this class never checks that.
        /// </summary>
        [Column("GrossForTaxTD", TypeName = "float")]
        public virtual Double? GrossForTaxTD { get; set; }
        [Column("GrossForNIC", TypeName = "float")]
        public virtual Double? GrossForNIC { get; set; }
        [Column("FreePayTD", TypeName = "float")]
        public virtual Double? FreePayTD { get; set; }
        [Column("AddPayTD", TypeName = "float")]
        public virtual Double? AddPayTD { get; set; }
        [Column("AdjustTaxPayTD", TypeName = "float")]
        public virtual Double? AdjustTaxPayTD { get; set; }
        [Column("PreTaxPay", TypeName = "float")]
        public virtual Double? PreTaxPay { get; set; }
        [Column("PreTaxDed", TypeName = "float")]
        public virtual Double? PreTaxDed { get; set; }
        [Column("TaxDueTD", TypeName = "float")]
        public virtual Double? TaxDueTD { get; set; }
        [Column("TaxDue", TypeName = "float")]
        public virtual Double? TaxDue { get; set; }
        [Column("KCodeRegLimit", TypeName = "float")]
        public virtual Double? KCodeRegLimit { get; set; }
        [Column("TaxPaid", TypeName = "float")]
        public virtual Double? TaxPaid { get; set; }
        [Column("TaxNotCol", TypeName = "float")]
        public virtual Double? TaxNotCol { get; set; }
        [Column("TaxPaidTD", TypeName = "float")]
        public virtual Double? TaxPaidTD { get; set; }
        [Column("PstTaxPay", TypeName = "float")]
        public virtual Double? PstTaxPay { get; set; }
        [Column("PstTaxDed", TypeName = "float")]
        public virtual Double? PstTaxDed { get; set; }
        [Column("CourtOrders", TypeName = "float")]
        public virtual Double? CourtOrders { get; set; }
        [Column("StdNICEarns", TypeName = "float")]
        public virtual Double? StdNICEarns { get; set; }
        [Column("EmployeeNIC", TypeName = "float")]
        public virtual Double? EmployeeNIC { get; set; }
        [Column("EmployerNIC", TypeName = "float")]
        public virtual Double? EmployerNIC { get; set; }
        [Column("ConOutNICEarns", TypeName = "float")]
        public virtual Double? ConOutNICEarns { get; set; }
        [Column("ConOutNICEmployee", TypeName = "float")]
        public virtual Double? ConOutNICEmployee { get; set; }
        [Column("NetPay1", TypeName = "float")]
        public virtual Double? NetPay1 { get; set; }
        [Column("CashRndBF", TypeName = "float")]
        public virtual Double? CashRndBF { get; set; }
        [Column("NetPay2", TypeName = "float")]
        public virtual Double? NetPay2 { get; set; }
        [Column("CashRndCF", TypeName = "float")]
        public virtual Double? CashRndCF { get; set; }
        [Column("RndNetPay", TypeName = "float")]
        public virtual Double? RndNetPay { get; set; }
        /// <summary>
        /// A char column is fixed-length in SQL Server, so a value read back may carry trailing
        /// spaces up to the column width. This class trims nothing, so TaxCode reaches callers and
        /// Hash exactly as stored. A caller that compares it with an unpadded literal has to trim
        /// it first. Null means the column held NULL, which is different from an empty or all-space
        /// string.
        /// </summary>
        [Column("TaxCode", TypeName = "char")]
        public virtual String TaxCode { get; set; }
        /// <summary>
        /// Stored as an int, not a bit, and held as Int32?. The type does not limit the value to 0
        /// and 1: any Int32 or null round-trips unchanged. A test such as Wk1BasisFlag == 1 is
        /// therefore not the same test as Wk1BasisFlag != 0.
        /// </summary>
        [Column("Wk1BasisFlag", TypeName = "int")]
        public virtual Int32? Wk1BasisFlag { get; set; }
        [Column("SSPPaid", TypeName = "float")]
        public virtual Double? SSPPaid { get; set; }
        [Column("SMPPaid", TypeName = "float")]
        public virtual Double? SMPPaid { get; set; }
        /// <summary>
        /// Another fixed-length char column. Like TaxCode, it is held as stored, padding included,
        /// and it is hashed and cloned in that form.
        /// </summary>
        [Column("NICat", TypeName = "char")]
        public virtual String NICat { get; set; }
        /// <summary>
        /// An int flag with the same rules as Wk1BasisFlag. It has three distinguishable states at
        /// minimum: null, zero and any non-zero value. Nothing here maps those states to meanings.
        /// </summary>
        [Column("ConOutFlag", TypeName = "int")]
        public virtual Int32? ConOutFlag { get; set; }
        [Column("StdNICEarnsHol", TypeName = "float")]
        public virtual Double? StdNICEarnsHol { get; set; }
        [Column("NICEarnsToLEL", TypeName = "float")]
        public virtual Double? NICEarnsToLEL { get; set; }
        [Column("NICEarnsToET", TypeName = "float")]
        public virtual Double? NICEarnsToET { get; set; }
        [Column("NICEarnsToEeET", TypeName = "float")]
        public virtual Double? NICEarnsToEeET { get; set; }
        [Column("NICEarnsToErET", TypeName = "float")]
        public virtual Double? NICEarnsToErET { get; set; }
        [Column("NICEarnsToUAP", TypeName = "float")]
        public virtual Double? NICEarnsToUAP { get; set; }
        [Column("NICEarnsToUEL", TypeName = "float")]
        public virtual Double? NICEarnsToUEL { get; set; }
        [Column("TaxRefundWithheld", TypeName = "float")]
        public virtual Double? TaxRefundWithheld { get; set; }
        [Column("PaidTaxRefundWithheld", TypeName = "float")]
        public virtual Double? PaidTaxRefundWithheld { get; set; }
        /// <summary>
        /// The HolidayFund group mixes int flag columns (IsPercentage, AfterAccrual,
        /// IsPercentageHol) with float amount columns. The flags are Int32? and the amounts are
        /// Double?, so a flag cannot be added to an amount without a conversion. Nothing here links
        /// a flag to the amount it sits beside.
        /// </summary>
        [Column("HolidayFundIsPercentage", TypeName = "int")]
        public virtual Int32? HolidayFundIsPercentage { get; set; }
        [Column("HolidayFundAfterAccrual", TypeName = "int")]
        public virtual Int32? HolidayFundAfterAccrual { get; set; }
        [Column("HolidayFundToPay", TypeName = "float")]
        public virtual Double? HolidayFundToPay { get; set; }
        [Column("HolidayFundPaid", TypeName = "float")]
        public virtual Double? HolidayFundPaid { get; set; }
        [Column("HolidayFundIsPercentageHol", TypeName = "int")]
        public virtual Int32? HolidayFundIsPercentageHol { get; set; }
        [Column("HolidayFundToPayHol", TypeName = "float")]
        public virtual Double? HolidayFundToPayHol { get; set; }
        [Column("HolidayFundPaidHol", TypeName = "float")]
        public virtual Double? HolidayFundPaidHol { get; set; }
        [Column("HolidayFundAccrued", TypeName = "float")]
        public virtual Double? HolidayFundAccrued { get; set; }
        [Column("HolidayFundAccruedHol", TypeName = "float")]
        public virtual Double? HolidayFundAccruedHol { get; set; }
        /// <summary>
        /// The Dir...Cur set has four columns: EENIC, ERNIC, ERRebate and EERebate. The numbered
        /// Prv1 to Prv3 sets below each add a fifth column, DirEarnsAdj, so the current set and the
        /// numbered sets do not line up one to one.
        /// </summary>
        [Column("DirEENICCur", TypeName = "float")]
        public virtual Double? DirEENICCur { get; set; }
        [Column("DirERNICCur", TypeName = "float")]
        public virtual Double? DirERNICCur { get; set; }
        [Column("DirERRebateCur", TypeName = "float")]
        public virtual Double? DirERRebateCur { get; set; }
        [Column("DirEERebateCur", TypeName = "float")]
        public virtual Double? DirEERebateCur { get; set; }
        /// <summary>
        /// The numbered sets Prv1, Prv2 and Prv3 are flat, separately named properties, not an
        /// array. Code that walks them must name each one. Adding a fourth set means new properties
        /// plus matching entries in GetHashCode and in the Clone initializer.
        /// </summary>
        [Column("DirEENICPrv1", TypeName = "float")]
        public virtual Double? DirEENICPrv1 { get; set; }
        [Column("DirERNICPrv1", TypeName = "float")]
        public virtual Double? DirERNICPrv1 { get; set; }
        [Column("DirERRebatePrv1", TypeName = "float")]
        public virtual Double? DirERRebatePrv1 { get; set; }
        [Column("DirEERebatePrv1", TypeName = "float")]
        public virtual Double? DirEERebatePrv1 { get; set; }
        [Column("DirEarnsAdjPrv1", TypeName = "float")]
        public virtual Double? DirEarnsAdjPrv1 { get; set; }
        [Column("DirEENICPrv2", TypeName = "float")]
        public virtual Double? DirEENICPrv2 { get; set; }
        [Column("DirERNICPrv2", TypeName = "float")]
        public virtual Double? DirERNICPrv2 { get; set; }
        [Column("DirERRebatePrv2", TypeName = "float")]
        public virtual Double? DirERRebatePrv2 { get; set; }
        [Column("DirEERebatePrv2", TypeName = "float")]
        public virtual Double? DirEERebatePrv2 { get; set; }
        [Column("DirEarnsAdjPrv2", TypeName = "float")]
        public virtual Double? DirEarnsAdjPrv2 { get; set; }
        [Column("DirEENICPrv3", TypeName = "float")]
        public virtual Double? DirEENICPrv3 { get; set; }
        [Column("DirERNICPrv3", TypeName = "float")]
        public virtual Double? DirERNICPrv3 { get; set; }
        [Column("DirERRebatePrv3", TypeName = "float")]
        public virtual Double? DirERRebatePrv3 { get; set; }
        [Column("DirEERebatePrv3", TypeName = "float")]
        public virtual Double? DirEERebatePrv3 { get; set; }
        [Column("DirEarnsAdjPrv3", TypeName = "float")]
        public virtual Double? DirEarnsAdjPrv3 { get; set; }
        [Column("RndNetPaySecAcc", TypeName = "float")]
        public virtual Double? RndNetPaySecAcc { get; set; }
        [Column("NetForGrossCur", TypeName = "float")]
        public virtual Double? NetForGrossCur { get; set; }
        [Column("NetForGrossHol", TypeName = "float")]
        public virtual Double? NetForGrossHol { get; set; }
        [Column("TaxCostOfNetPay", TypeName = "float")]
        public virtual Double? TaxCostOfNetPay { get; set; }
        [Column("NICostOfNetPay", TypeName = "float")]
        public virtual Double? NICostOfNetPay { get; set; }
        [Column("CostOfNetPay", TypeName = "float")]
        public virtual Double? CostOfNetPay { get; set; }
        [Column("TotalLoansPaid", TypeName = "float")]
        public virtual Double? TotalLoansPaid { get; set; }
        [Column("TotalLoansPaidHol", TypeName = "float")]
        public virtual Double? TotalLoansPaidHol { get; set; }
        [Column("SAPPaid", TypeName = "float")]
        public virtual Double? SAPPaid { get; set; }
        [Column("SPPPaid", TypeName = "float")]
        public virtual Double? SPPPaid { get; set; }
        [Column("ShPPPaid", TypeName = "float")]
        public virtual Double? ShPPPaid { get; set; }
        [Column("SPPAPaid", TypeName = "float")]
        public virtual Double? SPPAPaid { get; set; }
        [Column("HolidayFundPaidByEmployer", TypeName = "float")]
        public virtual Double? HolidayFundPaidByEmployer { get; set; }
        [Column("HolidayFundContribByEmployee", TypeName = "float")]
        public virtual Double? HolidayFundContribByEmployee { get; set; }
        /// <summary>
        /// OnHoliday is an int column held as Int32?, and HolPrd just below is a smallint held as
        /// Int16?. Arithmetic that mixes the two promotes the Int16 to int, and a null on either
        /// side makes the result null under C# lifted operators.
        /// </summary>
        [Column("OnHoliday", TypeName = "int")]
        public virtual Int32? OnHoliday { get; set; }
        [Column("HolPrd", TypeName = "smallint")]
        public virtual Int16? HolPrd { get; set; }
        [Column("HolBase", TypeName = "float")]
        public virtual Double? HolBase { get; set; }
        [Column("HolPay", TypeName = "float")]
        public virtual Double? HolPay { get; set; }
        /// <summary>
        /// A smalldatetime column keeps only minutes and covers 1900-01-01 through 2079-06-06. A
        /// DateTime written to it loses its seconds by rounding to the nearest minute, so 09:15:45
        /// is stored as 09:16. A value read back can therefore differ from the one that was set,
        /// and it will then also differ in hashing.
        /// </summary>
        [Column("StartPIWDate", TypeName = "smalldatetime")]
        public virtual DateTime? StartPIWDate { get; set; }
        [Column("SSPWks", TypeName = "float")]
        public virtual Double? SSPWks { get; set; }
        /// <summary>
        /// A smallint band number held as Int16?. Nothing in this class restricts it to a set of
        /// known bands; any Int16 or null is accepted.
        /// </summary>
        [Column("SSPBand", TypeName = "smallint")]
        public virtual Int16? SSPBand { get; set; }
        [Column("SMPWks", TypeName = "float")]
        public virtual Double? SMPWks { get; set; }
        [Column("SMPRecovd", TypeName = "float")]
        public virtual Double? SMPRecovd { get; set; }
        [Column("SMPNICComp", TypeName = "float")]
        public virtual Double? SMPNICComp { get; set; }
        [Column("NICHolRecovd", TypeName = "float")]
        public virtual Double? NICHolRecovd { get; set; }
        [Column("RefundFlag", TypeName = "smallint")]
        public virtual Int16? RefundFlag { get; set; }
        /// <summary>
        /// Held as a string, not a number, so leading zeros and any non-digit characters survive.
        /// Because the column is char it may come back padded with trailing spaces, as with
        /// TaxCode.
        /// </summary>
        [Column("ChequeNo", TypeName = "char")]
        public virtual String ChequeNo { get; set; }
        [Column("EmployerPensCur", TypeName = "float")]
        public virtual Double? EmployerPensCur { get; set; }
        [Column("EmployerPensHol", TypeName = "float")]
        public virtual Double? EmployerPensHol { get; set; }
        [Column("EmployeePensCur", TypeName = "float")]
        public virtual Double? EmployeePensCur { get; set; }
        [Column("EmployeePensHol", TypeName = "float")]
        public virtual Double? EmployeePensHol { get; set; }
        /// <summary>
        /// An int column, unlike the float ...Wks columns elsewhere in the class. Its value is a
        /// whole number, and null stays distinct from 0.
        /// </summary>
        [Column("User8Wks", TypeName = "int")]
        public virtual Int32? User8Wks { get; set; }
        [Column("ErsMinPayCOMPS", TypeName = "float")]
        public virtual Double? ErsMinPayCOMPS { get; set; }
        [Column("EesMinPayCOMPS", TypeName = "float")]
        public virtual Double? EesMinPayCOMPS { get; set; }
        /// <summary>
        /// ProcessDate is a smalldatetime, while ProcessMonth, ProcessWeek and ProcessYear below
        /// are separate smallint columns. Nothing in this class derives one from another or checks
        /// that they agree, so each has to be set on its own.
        /// </summary>
        [Column("ProcessDate", TypeName = "smalldatetime")]
        public virtual DateTime? ProcessDate { get; set; }
        [Column("ProcessMonth", TypeName = "smallint")]
        public virtual Int16? ProcessMonth { get; set; }
        [Column("ProcessWeek", TypeName = "smallint")]
        public virtual Int16? ProcessWeek { get; set; }
        /// <summary>
        /// A four-digit year fits easily in Int16, whose maximum is 32767. Assigning an int
        /// expression needs an explicit cast, for example ProcessYear = (short)year.
        /// </summary>
        [Column("ProcessYear", TypeName = "smallint")]
        public virtual Int16? ProcessYear { get; set; }
        [Column("TotalAttachCur", TypeName = "float")]
        public virtual Double? TotalAttachCur { get; set; }
        [Column("TotalAttachHol", TypeName = "float")]
        public virtual Double? TotalAttachHol { get; set; }
        [Column("TotalAttach", TypeName = "float")]
        public virtual Double? TotalAttach { get; set; }
        [Column("NICHolNotConOut", TypeName = "float")]
        public virtual Double? NICHolNotConOut { get; set; }
        /// <summary>
        /// A smallint count held as Int16?. Like every numeric property here, it accepts negative
        /// values because the type does not exclude them.
        /// </summary>
        [Column("WaitDays", TypeName = "smallint")]
        public virtual Int16? WaitDays { get; set; }
        /// <summary>
        /// Paired by name with StartPIWDate, but nothing here requires EndPIWDate to fall on or
        /// after it, or either to be set when the other is. It has the same smalldatetime minute
        /// rounding and range.
        /// </summary>
        [Column("EndPIWDate", TypeName = "smalldatetime")]
        public virtual DateTime? EndPIWDate { get; set; }
        [Column("AVCAmountCur", TypeName = "float")]
        public virtual Double? AVCAmountCur { get; set; }
        [Column("AVCAmountHol", TypeName = "float")]
        public virtual Double? AVCAmountHol { get; set; }
        [Column("EmployeeAPCAmountCur", TypeName = "float")]
        public virtual Double? EmployeeAPCAmountCur { get; set; }
        [Column("EmployeeAPCAmountHol", TypeName = "float")]
        public virtual Double? EmployeeAPCAmountHol { get; set; }
        [Column("EmployerAPCAmountCur", TypeName = "float")]
        public virtual Double? EmployerAPCAmountCur { get; set; }
        [Column("EmployerAPCAmountHol", TypeName = "float")]
        public virtual Double? EmployerAPCAmountHol { get; set; }
        [Column("Pensionable", TypeName = "float")]
        public virtual Double? Pensionable { get; set; }
        [Column("QualifyingEarnings", TypeName = "float")]
        public virtual Double? QualifyingEarnings { get; set; }
        [Column("QualifyingEarningsHol", TypeName = "float")]
        public virtual Double? QualifyingEarningsHol { get; set; }
        [Column("AeEmployeeMinimum", TypeName = "float")]
        public virtual Double? AeEmployeeMinimum { get; set; }
        [Column("AeEmployerMinimum", TypeName = "float")]
        public virtual Double? AeEmployerMinimum { get; set; }
        [Column("AeTotalMinimum", TypeName = "float")]
        public virtual Double? AeTotalMinimum { get; set; }
        [Column("AeEmployeeMinimumHol", TypeName = "float")]
        public virtual Double? AeEmployeeMinimumHol { get; set; }
        [Column("AeEmployerMinimumHol", TypeName = "float")]
        public virtual Double? AeEmployerMinimumHol { get; set; }
        [Column("AeTotalMinimumHol", TypeName = "float")]
        public virtual Double? AeTotalMinimumHol { get; set; }
        /// <summary>
        /// The name is used as the column gives it. It is a float column, so a fractional hour
        /// count such as 7.5 is held as-is.
        /// </summary>
        [Column("GARRADEXPensionableHoursCur", TypeName = "float")]
        public virtual Double? GARRADEXPensionableHoursCur { get; set; }
        [Column("GARRADEXPensionableHoursHol", TypeName = "float")]
        public virtual Double? GARRADEXPensionableHoursHol { get; set; }
        [Column("EmployerRebate", TypeName = "float")]
        public virtual Double? EmployerRebate { get; set; }
        [Column("EmployeeRebate", TypeName = "float")]
        public virtual Double? EmployeeRebate { get; set; }
        [Column("TaxCreditsCur", TypeName = "float")]
        public virtual Double? TaxCreditsCur { get; set; }
        [Column("TaxCreditsHol", TypeName = "float")]
        public virtual Double? TaxCreditsHol { get; set; }
        [Column("SLRPaymentCur", TypeName = "float")]
        public virtual Double? SLRPaymentCur { get; set; }
        [Column("SLRPaymentHol", TypeName = "float")]
        public virtual Double? SLRPaymentHol { get; set; }
        [Column("PGLRPaymentCur", TypeName = "float")]
        public virtual Double? PGLRPaymentCur { get; set; }
        [Column("PGLRPaymentHol", TypeName = "float")]
        public virtual Double? PGLRPaymentHol { get; set; }
        [Column("EmployeeRebatePaid", TypeName = "float")]
        public virtual Double? EmployeeRebatePaid { get; set; }
        [Column("TotalAttachCosts", TypeName = "float")]
        public virtual Double? TotalAttachCosts { get; set; }
        [Column("PrimaryRebate", TypeName = "float")]
        public virtual Double? PrimaryRebate { get; set; }
        [Column("SecondaryRebate", TypeName = "float")]
        public virtual Double? SecondaryRebate { get; set; }
        /// <summary>
        /// The Recalc...Entitlement columns (SMP, SAP and SPP) are int flags held as Int32?, with
        /// the same three-way null, zero and non-zero states as Wk1BasisFlag.
        /// </summary>
        [Column("RecalcSMPEntitlement", TypeName = "int")]
        public virtual Int32? RecalcSMPEntitlement { get; set; }
        [Column("SAPWks", TypeName = "float")]
        public virtual Double? SAPWks { get; set; }
        [Column("SAPRecovd", TypeName = "float")]
        public virtual Double? SAPRecovd { get; set; }
        [Column("SAPNICComp", TypeName = "float")]
        public virtual Double? SAPNICComp { get; set; }
        [Column("RecalcSAPEntitlement", TypeName = "int")]
        public virtual Int32? RecalcSAPEntitlement { get; set; }
        /// <summary>
        /// The ...Wks columns are float, not int, so week counts can hold fractions; for example,
        /// 2.5 weeks is stored as 2.5. Sums of them carry the usual binary floating-point rounding.
        /// </summary>
        [Column("SPPWks", TypeName = "float")]
        public virtual Double? SPPWks { get; set; }
        [Column("ShPPWks", TypeName = "float")]
        public virtual Double? ShPPWks { get; set; }
        [Column("SPPAWks", TypeName = "float")]
        public virtual Double? SPPAWks { get; set; }
        [Column("SPPRecovd", TypeName = "float")]
        public virtual Double? SPPRecovd { get; set; }
        [Column("SPPNICComp", TypeName = "float")]
        public virtual Double? SPPNICComp { get; set; }
        [Column("ShPPRecovd", TypeName = "float")]
        public virtual Double? ShPPRecovd { get; set; }
        [Column("ShPPNICComp", TypeName = "float")]
        public virtual Double? ShPPNICComp { get; set; }
        [Column("RecalcSPPEntitlement", TypeName = "int")]
        public virtual Int32? RecalcSPPEntitlement { get; set; }
        [Column("SSPPaidTD", TypeName = "float")]
        public virtual Double? SSPPaidTD { get; set; }
        [Column("SMPWeeksCurrentlyDue", TypeName = "float")]
        public virtual Double? SMPWeeksCurrentlyDue { get; set; }
        [Column("SAPWeeksCurrentlyDue", TypeName = "float")]
        public virtual Double? SAPWeeksCurrentlyDue { get; set; }
        [Column("SPPWeeksCurrentlyDue", TypeName = "float")]
        public virtual Double? SPPWeeksCurrentlyDue { get; set; }
        [Column("ShPPWeeksCurrentlyDue", TypeName = "float")]
        public virtual Double? ShPPWeeksCurrentlyDue { get; set; }
        [Column("SPPAWeeksCurrentlyDue", TypeName = "float")]
        public virtual Double? SPPAWeeksCurrentlyDue { get; set; }
        [Column("EmployerCost", TypeName = "float")]
        public virtual Double? EmployerCost { get; set; }
        [Column("SalarySacrificeAmount", TypeName = "float")]
        public virtual Double? SalarySacrificeAmount { get; set; }
        [Column("GrossPayForSalarySacrifice", TypeName = "float")]
        public virtual Double? GrossPayForSalarySacrifice { get; set; }
        [Column("SalarySacrificeDeductionAmount", TypeName = "float")]
        public virtual Double? SalarySacrificeDeductionAmount { get; set; }
        /// <summary>
        /// JobholderStatus and its companion JobholderStatusText are two independent columns: a
        /// smallint code and a char text. Nothing in this class keeps them consistent, so setting
        /// one leaves the other unchanged. The same holds for AutoEnrolmentStatus and
        /// AutoEnrolmentStatusText.
        /// </summary>
        [Column("JobholderStatus", TypeName = "smallint")]
        public virtual Int16? JobholderStatus { get; set; }
        [Column("JobholderStatusText", TypeName = "char")]
        public virtual String JobholderStatusText { get; set; }
        [Column("AutoEnrolmentStatus", TypeName = "smallint")]
        public virtual Int16? AutoEnrolmentStatus { get; set; }
        [Column("AutoEnrolmentStatusText", TypeName = "char")]
        public virtual String AutoEnrolmentStatusText { get; set; }
        [Column("ForeignTaxCreditCur", TypeName = "float")]
        public virtual Double? ForeignTaxCreditCur { get; set; }
        [Column("ForeignTaxCreditHol", TypeName = "float")]
        public virtual Double? ForeignTaxCreditHol { get; set; }
        /// <summary>
        /// AdjustedTaxPaid and AdjustedTaxPaidTD are stored columns like the rest; this class does
        /// not compute them from TaxPaid, ForeignTaxCreditCur or any other property.
        /// </summary>
        [Column("AdjustedTaxPaid", TypeName = "float")]
        public virtual Double? AdjustedTaxPaid { get; set; }
        [Column("ForeignTaxCreditTD", TypeName = "float")]
        public virtual Double? ForeignTaxCreditTD { get; set; }
        [Column("AdjustedTaxPaidTD", TypeName = "float")]
        public virtual Double? AdjustedTaxPaidTD { get; set; }
        [Column("TotalBiKPaymentCur", TypeName = "float")]
        public virtual Double? TotalBiKPaymentCur { get; set; }
        [Column("TotalBiKPaymentHol", TypeName = "float")]
        public virtual Double? TotalBiKPaymentHol { get; set; }
        [Column("TotalTaxableBiKPaymentCur", TypeName = "float")]
        public virtual Double? TotalTaxableBiKPaymentCur { get; set; }
        [Column("TotalTaxableBiKPaymentHol", TypeName = "float")]
        public virtual Double? TotalTaxableBiKPaymentHol { get; set; }
        [Column("TotalNiableBiKPaymentCur", TypeName = "float")]
        public virtual Double? TotalNiableBiKPaymentCur { get; set; }
        [Column("TotalNiableBiKPaymentHol", TypeName = "float")]
        public virtual Double? TotalNiableBiKPaymentHol { get; set; }
        /// <summary>
        /// DRPaymentCur and DRPaymentHol are the last Cur/Hol pair, and they are also the last
        /// entries in both the GetHashCode list and the Clone initializer. New columns are appended
        /// after them in all three places.
        /// </summary>
        [Column("DRPaymentCur", TypeName = "float")]
        public virtual Double? DRPaymentCur { get; set; }
        [Column("DRPaymentHol", TypeName = "float")]
        public virtual Double? DRPaymentHol { get; set; }
        /// <summary>
        /// Overrides object.GetHashCode so that the result depends on the property values declared
        /// in this class. The identifier and anything else held by the base are not passed in here.
        /// Because every hashed property has a public setter, changing a value after the instance
        /// has been put into a HashSet or used as a Dictionary key leaves it under its old hash,
        /// and lookups for it can then miss. Keep such instances unchanged while they are stored.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // The accumulator starts at 37. Each Hash call below receives it by ref, so each
                // call sees the value left by the call before it and can replace it. The final
                // result depends on the whole chain of calls, not just on the set of values
                // passed.
                int result = 37;
                // The calls run in the order the properties are declared. Reordering them, or
                // adding and removing one, changes the hash that a given set of values produces.
                // That matters for any hash values kept beyond a single run or compared between
                // instances built by different versions of this list.
                Hash(ref result, ProcessPeriod);
                Hash(ref result, TotalGross);
                Hash(ref result, GrossForTax);
                Hash(ref result, GrossForTaxTD);
                Hash(ref result, GrossForNIC);
                Hash(ref result, FreePayTD);
                Hash(ref result, AddPayTD);
                Hash(ref result, AdjustTaxPayTD);
                Hash(ref result, PreTaxPay);
                Hash(ref result, PreTaxDed);
                Hash(ref result, TaxDueTD);
                Hash(ref result, TaxDue);
                Hash(ref result, KCodeRegLimit);
                Hash(ref result, TaxPaid);
                Hash(ref result, TaxNotCol);
                Hash(ref result, TaxPaidTD);
                Hash(ref result, PstTaxPay);
                Hash(ref result, PstTaxDed);
                Hash(ref result, CourtOrders);
                Hash(ref result, StdNICEarns);
                Hash(ref result, EmployeeNIC);
                Hash(ref result, EmployerNIC);
                Hash(ref result, ConOutNICEarns);
                Hash(ref result, ConOutNICEmployee);
                Hash(ref result, NetPay1);
                Hash(ref result, CashRndBF);
                Hash(ref result, NetPay2);
                Hash(ref result, CashRndCF);
                Hash(ref result, RndNetPay);
                // String properties are passed as they are, padding included and null included.
                // Any trimming or case folding a caller wants has to happen before the value is
                // set, or two strings that look alike may hash differently.
                Hash(ref result, TaxCode);
                Hash(ref result, Wk1BasisFlag);
                Hash(ref result, SSPPaid);
                Hash(ref result, SMPPaid);
                Hash(ref result, NICat);
                Hash(ref result, ConOutFlag);
                Hash(ref result, StdNICEarnsHol);
                Hash(ref result, NICEarnsToLEL);
                Hash(ref result, NICEarnsToET);
                Hash(ref result, NICEarnsToEeET);
                Hash(ref result, NICEarnsToErET);
                Hash(ref result, NICEarnsToUAP);
                Hash(ref result, NICEarnsToUEL);
                Hash(ref result, TaxRefundWithheld);
                Hash(ref result, PaidTaxRefundWithheld);
                Hash(ref result, HolidayFundIsPercentage);
                Hash(ref result, HolidayFundAfterAccrual);
                Hash(ref result, HolidayFundToPay);
                Hash(ref result, HolidayFundPaid);
                Hash(ref result, HolidayFundIsPercentageHol);
                Hash(ref result, HolidayFundToPayHol);
                Hash(ref result, HolidayFundPaidHol);
                Hash(ref result, HolidayFundAccrued);
                Hash(ref result, HolidayFundAccruedHol);
                Hash(ref result, DirEENICCur);
                Hash(ref result, DirERNICCur);
                Hash(ref result, DirERRebateCur);
                Hash(ref result, DirEERebateCur);
                Hash(ref result, DirEENICPrv1);
                Hash(ref result, DirERNICPrv1);
                Hash(ref result, DirERRebatePrv1);
                Hash(ref result, DirEERebatePrv1);
                Hash(ref result, DirEarnsAdjPrv1);
                Hash(ref result, DirEENICPrv2);
                Hash(ref result, DirERNICPrv2);
                Hash(ref result, DirERRebatePrv2);
                Hash(ref result, DirEERebatePrv2);
                Hash(ref result, DirEarnsAdjPrv2);
                Hash(ref result, DirEENICPrv3);
                Hash(ref result, DirERNICPrv3);
                Hash(ref result, DirERRebatePrv3);
                Hash(ref result, DirEERebatePrv3);
                Hash(ref result, DirEarnsAdjPrv3);
                Hash(ref result, RndNetPaySecAcc);
                Hash(ref result, NetForGrossCur);
                Hash(ref result, NetForGrossHol);
                Hash(ref result, TaxCostOfNetPay);
                Hash(ref result, NICostOfNetPay);
                Hash(ref result, CostOfNetPay);
                Hash(ref result, TotalLoansPaid);
                Hash(ref result, TotalLoansPaidHol);
                Hash(ref result, SAPPaid);
                Hash(ref result, SPPPaid);
                Hash(ref result, ShPPPaid);
                Hash(ref result, SPPAPaid);
                Hash(ref result, HolidayFundPaidByEmployer);
                Hash(ref result, HolidayFundContribByEmployee);
                Hash(ref result, OnHoliday);
                Hash(ref result, HolPrd);
                Hash(ref result, HolBase);
                Hash(ref result, HolPay);
                // DateTime? values reach Hash with their full tick value. A date set in memory
                // with seconds, and the same date read back after smalldatetime rounding to the
                // minute, are therefore different inputs.
                Hash(ref result, StartPIWDate);
                Hash(ref result, SSPWks);
                Hash(ref result, SSPBand);
                Hash(ref result, SMPWks);
                Hash(ref result, SMPRecovd);
                Hash(ref result, SMPNICComp);
                Hash(ref result, NICHolRecovd);
                Hash(ref result, RefundFlag);
                Hash(ref result, ChequeNo);
                Hash(ref result, EmployerPensCur);
                Hash(ref result, EmployerPensHol);
                Hash(ref result, EmployeePensCur);
                Hash(ref result, EmployeePensHol);
                Hash(ref result, User8Wks);
                Hash(ref result, ErsMinPayCOMPS);
                Hash(ref result, EesMinPayCOMPS);
                Hash(ref result, ProcessDate);
                Hash(ref result, ProcessMonth);
                Hash(ref result, ProcessWeek);
                Hash(ref result, ProcessYear);
                Hash(ref result, TotalAttachCur);
                Hash(ref result, TotalAttachHol);
                Hash(ref result, TotalAttach);
                Hash(ref result, NICHolNotConOut);
                Hash(ref result, WaitDays);
                Hash(ref result, EndPIWDate);
                Hash(ref result, AVCAmountCur);
                Hash(ref result, AVCAmountHol);
                Hash(ref result, EmployeeAPCAmountCur);
                Hash(ref result, EmployeeAPCAmountHol);
                Hash(ref result, EmployerAPCAmountCur);
                Hash(ref result, EmployerAPCAmountHol);
                Hash(ref result, Pensionable);
                Hash(ref result, QualifyingEarnings);
                Hash(ref result, QualifyingEarningsHol);
                Hash(ref result, AeEmployeeMinimum);
                Hash(ref result, AeEmployerMinimum);
                Hash(ref result, AeTotalMinimum);
                Hash(ref result, AeEmployeeMinimumHol);
                Hash(ref result, AeEmployerMinimumHol);
                Hash(ref result, AeTotalMinimumHol);
                Hash(ref result, GARRADEXPensionableHoursCur);
                Hash(ref result, GARRADEXPensionableHoursHol);
                Hash(ref result, EmployerRebate);
                Hash(ref result, EmployeeRebate);
                Hash(ref result, TaxCreditsCur);
                Hash(ref result, TaxCreditsHol);
                Hash(ref result, SLRPaymentCur);
                Hash(ref result, SLRPaymentHol);
                Hash(ref result, PGLRPaymentCur);
                Hash(ref result, PGLRPaymentHol);
                Hash(ref result, EmployeeRebatePaid);
                Hash(ref result, TotalAttachCosts);
                Hash(ref result, PrimaryRebate);
                Hash(ref result, SecondaryRebate);
                Hash(ref result, RecalcSMPEntitlement);
                Hash(ref result, SAPWks);
                Hash(ref result, SAPRecovd);
                Hash(ref result, SAPNICComp);
                Hash(ref result, RecalcSAPEntitlement);
                Hash(ref result, SPPWks);
                Hash(ref result, ShPPWks);
                Hash(ref result, SPPAWks);
                Hash(ref result, SPPRecovd);
                Hash(ref result, SPPNICComp);
                Hash(ref result, ShPPRecovd);
                Hash(ref result, ShPPNICComp);
                Hash(ref result, RecalcSPPEntitlement);
                Hash(ref result, SSPPaidTD);
                Hash(ref result, SMPWeeksCurrentlyDue);
                Hash(ref result, SAPWeeksCurrentlyDue);
                Hash(ref result, SPPWeeksCurrentlyDue);
                Hash(ref result, ShPPWeeksCurrentlyDue);
                Hash(ref result, SPPAWeeksCurrentlyDue);
                Hash(ref result, EmployerCost);
                Hash(ref result, SalarySacrificeAmount);
                Hash(ref result, GrossPayForSalarySacrifice);
                Hash(ref result, SalarySacrificeDeductionAmount);
                Hash(ref result, JobholderStatus);
                Hash(ref result, JobholderStatusText);
                Hash(ref result, AutoEnrolmentStatus);
                Hash(ref result, AutoEnrolmentStatusText);
                Hash(ref result, ForeignTaxCreditCur);
                Hash(ref result, ForeignTaxCreditHol);
                Hash(ref result, AdjustedTaxPaid);
                Hash(ref result, ForeignTaxCreditTD);
                Hash(ref result, AdjustedTaxPaidTD);
                Hash(ref result, TotalBiKPaymentCur);
                Hash(ref result, TotalBiKPaymentHol);
                Hash(ref result, TotalTaxableBiKPaymentCur);
                Hash(ref result, TotalTaxableBiKPaymentHol);
                Hash(ref result, TotalNiableBiKPaymentCur);
                Hash(ref result, TotalNiableBiKPaymentHol);
                Hash(ref result, DRPaymentCur);
                Hash(ref result, DRPaymentHol);
                // Returns the accumulator as left by the last call, DRPaymentHol. No separate step
                // folds the base's state into the result.
                return result;
            }
        }
        /// <summary>
        /// Builds a new instance on the same State value this instance exposes, then copies each
        /// property through an object initializer that runs after the constructor. Nullable numbers
        /// and DateTime? are value types, so they are copied outright. Strings are shared
        /// references, which is harmless because strings cannot change. Only properties declared in
        /// this class are set here. A property missing from this initializer would be left null in
        /// the clone, so the clone would then also hash differently from its source.
        /// </summary>
        public override object Clone() => new ViewCurrentPayValuesProjection(State) { ProcessPeriod = this.ProcessPeriod, TotalGross = this.TotalGross, GrossForTax = this.GrossForTax, GrossForTaxTD = this.GrossForTaxTD, GrossForNIC = this.GrossForNIC, FreePayTD = this.FreePayTD, AddPayTD = this.AddPayTD, AdjustTaxPayTD = this.AdjustTaxPayTD, PreTaxPay = this.PreTaxPay, PreTaxDed = this.PreTaxDed, TaxDueTD = this.TaxDueTD, TaxDue = this.TaxDue, KCodeRegLimit = this.KCodeRegLimit, TaxPaid = this.TaxPaid, TaxNotCol = this.TaxNotCol, TaxPaidTD = this.TaxPaidTD, PstTaxPay = this.PstTaxPay, PstTaxDed = this.PstTaxDed, CourtOrders = this.CourtOrders, StdNICEarns = this.StdNICEarns, EmployeeNIC = this.EmployeeNIC, EmployerNIC = this.EmployerNIC, ConOutNICEarns = this.ConOutNICEarns, ConOutNICEmployee = this.ConOutNICEmployee, NetPay1 = this.NetPay1, CashRndBF = this.CashRndBF, NetPay2 = this.NetPay2, CashRndCF = this.CashRndCF, RndNetPay = this.RndNetPay, TaxCode = this.TaxCode, Wk1BasisFlag = this.Wk1BasisFlag, SSPPaid = this.SSPPaid, SMPPaid = this.SMPPaid, NICat = this.NICat, ConOutFlag = this.ConOutFlag, StdNICEarnsHol = this.StdNICEarnsHol, NICEarnsToLEL = this.NICEarnsToLEL, NICEarnsToET = this.NICEarnsToET, NICEarnsToEeET = this.NICEarnsToEeET, NICEarnsToErET = this.NICEarnsToErET, NICEarnsToUAP = this.NICEarnsToUAP, NICEarnsToUEL = this.NICEarnsToUEL, TaxRefundWithheld = this.TaxRefundWithheld, PaidTaxRefundWithheld = this.PaidTaxRefundWithheld, HolidayFundIsPercentage = this.HolidayFundIsPercentage, HolidayFundAfterAccrual = this.HolidayFundAfterAccrual, HolidayFundToPay = this.HolidayFundToPay, HolidayFundPaid = this.HolidayFundPaid, HolidayFundIsPercentageHol = this.HolidayFundIsPercentageHol, HolidayFundToPayHol = this.HolidayFundToPayHol, HolidayFundPaidHol = this.HolidayFundPaidHol, HolidayFundAccrued = this.HolidayFundAccrued, HolidayFundAccruedHol = this.HolidayFundAccruedHol, DirEENICCur = this.DirEENICCur, DirERNICCur = this.DirERNICCur, DirERRebateCur = this.DirERRebateCur, DirEERebateCur = this.DirEERebateCur, DirEENICPrv1 = this.DirEENICPrv1, DirERNICPrv1 = this.DirERNICPrv1, DirERRebatePrv1 = this.DirERRebatePrv1, DirEERebatePrv1 = this.DirEERebatePrv1, DirEarnsAdjPrv1 = this.DirEarnsAdjPrv1, DirEENICPrv2 = this.DirEENICPrv2, DirERNICPrv2 = this.DirERNICPrv2, DirERRebatePrv2 = this.DirERRebatePrv2, DirEERebatePrv2 = this.DirEERebatePrv2, DirEarnsAdjPrv2 = this.DirEarnsAdjPrv2, DirEENICPrv3 = this.DirEENICPrv3, DirERNICPrv3 = this.DirERNICPrv3, DirERRebatePrv3 = this.DirERRebatePrv3, DirEERebatePrv3 = this.DirEERebatePrv3, DirEarnsAdjPrv3 = this.DirEarnsAdjPrv3, RndNetPaySecAcc = this.RndNetPaySecAcc, NetForGrossCur = this.NetForGrossCur, NetForGrossHol = this.NetForGrossHol, TaxCostOfNetPay = this.TaxCostOfNetPay, NICostOfNetPay = this.NICostOfNetPay, CostOfNetPay = this.CostOfNetPay, TotalLoansPaid = this.TotalLoansPaid, TotalLoansPaidHol = this.TotalLoansPaidHol, SAPPaid = this.SAPPaid, SPPPaid = this.SPPPaid, ShPPPaid = this.ShPPPaid, SPPAPaid = this.SPPAPaid, HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer, HolidayFundContribByEmployee = this.HolidayFundContribByEmployee, OnHoliday = this.OnHoliday, HolPrd = this.HolPrd, HolBase = this.HolBase, HolPay = this.HolPay, StartPIWDate = this.StartPIWDate, SSPWks = this.SSPWks, SSPBand = this.SSPBand, SMPWks = this.SMPWks, SMPRecovd = this.SMPRecovd, SMPNICComp = this.SMPNICComp, NICHolRecovd = this.NICHolRecovd, RefundFlag = this.RefundFlag, ChequeNo = this.ChequeNo, EmployerPensCur = this.EmployerPensCur, EmployerPensHol = this.EmployerPensHol, EmployeePensCur = this.EmployeePensCur, EmployeePensHol = this.EmployeePensHol, User8Wks = this.User8Wks, ErsMinPayCOMPS = this.ErsMinPayCOMPS, EesMinPayCOMPS = this.EesMinPayCOMPS, ProcessDate = this.ProcessDate, ProcessMonth = this.ProcessMonth, ProcessWeek = this.ProcessWeek, ProcessYear = this.ProcessYear, TotalAttachCur = this.TotalAttachCur, TotalAttachHol = this.TotalAttachHol, TotalAttach = this.TotalAttach, NICHolNotConOut = this.NICHolNotConOut, WaitDays = this.WaitDays, EndPIWDate = this.EndPIWDate, AVCAmountCur = this.AVCAmountCur, AVCAmountHol = this.AVCAmountHol, EmployeeAPCAmountCur = this.EmployeeAPCAmountCur, EmployeeAPCAmountHol = this.EmployeeAPCAmountHol, EmployerAPCAmountCur = this.EmployerAPCAmountCur, EmployerAPCAmountHol = this.EmployerAPCAmountHol, Pensionable = this.Pensionable, QualifyingEarnings = this.QualifyingEarnings, QualifyingEarningsHol = this.QualifyingEarningsHol, AeEmployeeMinimum = this.AeEmployeeMinimum, AeEmployerMinimum = this.AeEmployerMinimum, AeTotalMinimum = this.AeTotalMinimum, AeEmployeeMinimumHol = this.AeEmployeeMinimumHol, AeEmployerMinimumHol = this.AeEmployerMinimumHol, AeTotalMinimumHol = this.AeTotalMinimumHol, GARRADEXPensionableHoursCur = this.GARRADEXPensionableHoursCur, GARRADEXPensionableHoursHol = this.GARRADEXPensionableHoursHol, EmployerRebate = this.EmployerRebate, EmployeeRebate = this.EmployeeRebate, TaxCreditsCur = this.TaxCreditsCur, TaxCreditsHol = this.TaxCreditsHol, SLRPaymentCur = this.SLRPaymentCur, SLRPaymentHol = this.SLRPaymentHol, PGLRPaymentCur = this.PGLRPaymentCur, PGLRPaymentHol = this.PGLRPaymentHol, EmployeeRebatePaid = this.EmployeeRebatePaid, TotalAttachCosts = this.TotalAttachCosts, PrimaryRebate = this.PrimaryRebate, SecondaryRebate = this.SecondaryRebate, RecalcSMPEntitlement = this.RecalcSMPEntitlement, SAPWks = this.SAPWks, SAPRecovd = this.SAPRecovd, SAPNICComp = this.SAPNICComp, RecalcSAPEntitlement = this.RecalcSAPEntitlement, SPPWks = this.SPPWks, ShPPWks = this.ShPPWks, SPPAWks = this.SPPAWks, SPPRecovd = this.SPPRecovd, SPPNICComp = this.SPPNICComp, ShPPRecovd = this.ShPPRecovd, ShPPNICComp = this.ShPPNICComp, RecalcSPPEntitlement = this.RecalcSPPEntitlement, SSPPaidTD = this.SSPPaidTD, SMPWeeksCurrentlyDue = this.SMPWeeksCurrentlyDue, SAPWeeksCurrentlyDue = this.SAPWeeksCurrentlyDue, SPPWeeksCurrentlyDue = this.SPPWeeksCurrentlyDue, ShPPWeeksCurrentlyDue = this.ShPPWeeksCurrentlyDue, SPPAWeeksCurrentlyDue = this.SPPAWeeksCurrentlyDue, EmployerCost = this.EmployerCost, SalarySacrificeAmount = this.SalarySacrificeAmount, GrossPayForSalarySacrifice = this.GrossPayForSalarySacrifice, SalarySacrificeDeductionAmount = this.SalarySacrificeDeductionAmount, JobholderStatus = this.JobholderStatus, JobholderStatusText = this.JobholderStatusText, AutoEnrolmentStatus = this.AutoEnrolmentStatus, AutoEnrolmentStatusText = this.AutoEnrolmentStatusText, ForeignTaxCreditCur = this.ForeignTaxCreditCur, ForeignTaxCreditHol = this.ForeignTaxCreditHol, AdjustedTaxPaid = this.AdjustedTaxPaid, ForeignTaxCreditTD = this.ForeignTaxCreditTD, AdjustedTaxPaidTD = this.AdjustedTaxPaidTD, TotalBiKPaymentCur = this.TotalBiKPaymentCur, TotalBiKPaymentHol = this.TotalBiKPaymentHol, TotalTaxableBiKPaymentCur = this.TotalTaxableBiKPaymentCur, TotalTaxableBiKPaymentHol = this.TotalTaxableBiKPaymentHol, TotalNiableBiKPaymentCur = this.TotalNiableBiKPaymentCur, TotalNiableBiKPaymentHol = this.TotalNiableBiKPaymentHol, DRPaymentCur = this.DRPaymentCur, DRPaymentHol = this.DRPaymentHol };
    }
}
