/*
 * Represents one row of the view_update_history table as a mutable object whose nullable
 * properties map to columns of the same names through AccessColumnSource. The constructor gives
 * most numeric columns 0 and leaves the rest null, after which callers assign the column values.
 * Each entity holds its own identifier and a company identifier as its parent. Neither identifier
 * is copied by Clone or folded into GetHashCode, so both of those work on column values only.
 * Validate runs lazily when enumerated: it checks the identifier first and then hands over to the
 * shared EntityValidator.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using LinqSpecs;
  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;
  

/// <summary>
/// AccessTableSource ties the whole type to one table, and every AccessColumnSource below uses the
/// property's own name as its column name. MetadataType names ViewUpdateHistoryEntityMetadata as
/// the buddy class whose DataAnnotations attributes can apply to same-named properties here, so a
/// column's validation rules may be declared there rather than on this class.
/// </summary>
[AccessTableSource("view_update_history"), MetadataType(typeof(ViewUpdateHistoryEntityMetadata))]
  public class ViewUpdateHistoryEntity : IDomainEntity
  {
    /// <summary>
    /// Runs before any object initializer, so both new rows and Clone start from these values, and
    /// Clone then overwrites every column. Most numeric columns get 0, so reading them on a fresh
    /// entity gives 0 rather than null. Columns not listed here keep the language default: null for
    /// every nullable and string property, and default(DateTime) for the three non-nullable dates
    /// PeriodStart, PeriodEnd and ProcessDate.
    /// </summary>
    public ViewUpdateHistoryEntity()
    {
      // Example: on new ViewUpdateHistoryEntity(), TaxWeek.HasValue is true with value 0.
      // ProcessPeriod, declared the same way as short?, is not set here, so it has no value.
      this.TaxWeek = (short)0;
      this.TaxMonth = (short)0;
      this.TaxYearStart = (short)0;
      // NIGross8Wks starts at 0, but Manual8Wks, the int? column declared just before it, is not
      // set and stays null.
      this.NIGross8Wks = 0;
      this.HolPrd = (short)0;
      this.HolBase = 0;
      this.HolPay = 0;
      this.SSPWks = 0;
      this.SSPBand = (short)0;
      this.SMPWks = 0;
      this.SMPRecovd = 0;
      this.SMPNICComp = 0;
      this.NICHolRecovd = 0;
      // RefundFlag is the only ...Flag column given a value here. NLPostFlag, EBankPostFlag,
      // Wk1BasisFlag and ConOutFlag are not set, so a fresh entity reports null for them and 0 for
      // this one.
      this.RefundFlag = (short)0;
      this.EmployerPensCur = 0;
      this.EmployerPensHol = 0;
      this.EmployeePensCur = 0;
      this.EmployeePensHol = 0;
      this.WaitDays = (short)0;
      this.UpdateVersion = (short)0;
      this.AVCAmountCur = 0;
      this.AVCAmountHol = 0;
      this.APCAmountCur = 0;
      this.APCAmountHol = 0;
      this.EmployerAPCAmountCur = 0;
      this.EmployerAPCAmountHol = 0;
      this.GARRADEXPensionableHrsCur = 0;
      this.GARRADEXPensionableHoursHol = 0;
      // Status starts at 0. EBankPostFlag, SelForHistReport, FinalPayRun and the three
      // IncludeOutstanding columns near it in the property list are not set and start null.
      this.Status = 0;
      this.TotalHours = 0;
      this.TotalPay = 0;
      this.SAPWks = 0;
      this.SAPRecovd = 0;
      this.SAPNICComp = 0;
      this.SPPWks = 0;
      this.ShPPWks = 0;
      this.SPPAWks = 0;
      this.SPPRecovd = 0;
      this.ShPPRecovd = 0;
      this.SPPNICComp = 0;
      this.ShPPNICComp = 0;
      // ShPPWeeksCurrentlyDue is the only ...WeeksCurrentlyDue column set here.
      // SMPWeeksCurrentlyDue, SAPWeeksCurrentlyDue, SPPWeeksCurrentlyDue and SPPAWeeksCurrentlyDue
      // start null, so of these five a fresh entity has a value in exactly one.
      this.ShPPWeeksCurrentlyDue = 0;
      this.TotalGross = 0;
      this.GrossForTax = 0;
      this.GrossForTaxTD = 0;
      this.GrossForNIC = 0;
      this.FreePayTD = 0;
      this.AddPayTD = 0;
      this.AdjustTaxPayTD = 0;
      this.PreTaxPay = 0;
      this.PreTaxDed = 0;
      this.TaxDueTD = 0;
      this.TaxDue = 0;
      this.KCodeRegLimit = 0;
      this.TaxPaid = 0;
      this.TaxNotCol = 0;
      this.TaxPaidTD = 0;
      this.PstTaxPay = 0;
      this.PstTaxDed = 0;
      this.CourtOrders = 0;
      this.StdNICEarns = 0;
      // EmployeeNIC starts at 0, but EmployeeNICForPayslip, a separate column, is not set and
      // starts null. They are independent properties, and nothing in this class keeps them in
      // step.
      this.EmployeeNIC = 0;
      this.EmployerNIC = 0;
      this.ConOutNICEarns = 0;
      this.ConOutNICEmployee = 0;
      this.NetPay1 = 0;
      this.CashRndBF = 0;
      this.NetPay2 = 0;
      this.CashRndCF = 0;
      this.RndNetPay = 0;
      this.SSPPaid = 0;
      this.SMPPaid = 0;
      this.NICHolNotConOut = 0;
      this.EmployerRebate = 0;
      this.NICEarnsToLEL = 0;
      this.NICEarnsToET = 0;
      this.NICEarnsToUAP = 0;
      this.NICEarnsToUEL = 0;
      this.EmployeeRebate = 0;
      this.NICEarnsToEeET = 0;
      this.NICEarnsToErET = 0;
      // Every ...Cur column with a matching ...Hol column is set here together with it, both to 0.
      // Each half is its own column, and this class draws no link between the two.
      this.TaxCreditsCur = 0;
      this.TaxCreditsHol = 0;
      this.SLRPaymentCur = 0;
      this.SLRPaymentHol = 0;
      this.PGLRPaymentCur = 0;
      this.PGLRPaymentHol = 0;
      this.StdNICEarnsHol = 0;
      this.TaxRefundWithheld = 0;
      this.PaidTaxRefundWithheld = 0;
      // EmploymentStatus gets (short)0, whereas JobholderStatus and AutoEnrolmentStatus, also
      // short?, are not set and start null.
      this.EmploymentStatus = (short)0;
      this.EmployeeRebatePaid = 0;
      this.TotalAttachCosts = 0;
      this.Pensionable = 0;
      this.HolidayFundTD = 0;
      this.HolidayFundPaid = 0;
      this.HolidayFundAccrued = 0;
      this.HolidaySchemeRef = 0;
      this.HolidayFundPaidHol = 0;
      this.HolidayFundAccruedHol = 0;
      this.PrimaryRebate = 0;
      this.SecondaryRebate = 0;
      // The numeric director columns for Cur and for Prv1, Prv2 and Prv3 all start at 0. The
      // DirNICatPrv and DirNIContPrv columns of each Prv group are not set, so within one group a
      // fresh entity has zeros beside nulls.
      this.DirEENICCur = 0;
      this.DirERNICCur = 0;
      this.DirERRebateCur = 0;
      this.DirEERebateCur = 0;
      this.DirEENICPrv1 = 0;
      this.DirERNICPrv1 = 0;
      this.DirERRebatePrv1 = 0;
      this.DirEERebatePrv1 = 0;
      this.DirEarnsAdjPrv1 = 0;
      this.DirEENICPrv2 = 0;
      this.DirERNICPrv2 = 0;
      this.DirERRebatePrv2 = 0;
      this.DirEERebatePrv2 = 0;
      this.DirEarnsAdjPrv2 = 0;
      this.DirEENICPrv3 = 0;
      this.DirERNICPrv3 = 0;
      this.DirERRebatePrv3 = 0;
      this.DirEERebatePrv3 = 0;
      this.DirEarnsAdjPrv3 = 0;
      this.RndNetPaySecAcc = 0;
      this.NetForGrossCur = 0;
      this.NetForGrossHol = 0;
      this.TaxCostOfNetPay = 0;
      this.NICostOfNetPay = 0;
      this.CostOfNetPay = 0;
      this.TotalLoansPaid = 0;
      this.TotalLoansPaidHol = 0;
      this.SAPPaid = 0;
      this.SPPPaid = 0;
      this.ShPPPaid = 0;
      this.HolidayFundPaidByEmployer = 0;
      this.SalarySacrificeAmount = 0;
      this.GrossPayForSalarySacrifice = 0;
      // UserID starts at 0 rather than null, so from this property alone a fresh entity cannot be
      // told apart from one stored with UserID 0.
      this.UserID = 0;
      this.QualifyingEarnings = 0;
      this.QualifyingEarningsHol = 0;
      this.QualifyingEarningsBelowAEThreshold = 0;
      this.ForeignTaxCreditCur = 0;
      this.ForeignTaxCreditHol = 0;
      this.AdjustedTaxPaid = 0;
      // StudentLoanPlanType is the only column this constructor gives a non-zero value, -1. A
      // fresh entity therefore has StudentLoanPlanType == -1 while every other column set here
      // reads 0, and Clone replaces it with the source's value, null included.
      this.StudentLoanPlanType = -1;
      this.TotalBiKPaymentCur = 0;
      this.TotalBiKPaymentHol = 0;
      this.TotalTaxableBiKPaymentCur = 0;
      this.TotalTaxableBiKPaymentHol = 0;
      this.TotalNiableBiKPaymentCur = 0;
      this.TotalNiableBiKPaymentHol = 0;
      this.DRPaymentCur = 0;
      // Last assignment. The four Jobholder and AutoEnrolment columns declared after DRPaymentHol
      // are not set, so the two short? status columns and their two text columns all start null.
      this.DRPaymentHol = 0;
    }
    
    /// <summary>
    /// Starts as a new ViewUpdateHistoryIdentifier, so UID is non-null on every fresh entity. The
    /// UID setter casts to this type: assigning an IIdentifier of any other class throws
    /// InvalidCastException, while assigning null succeeds, leaves this field null and makes
    /// Validate yield its UID error.
    /// </summary>
    private ViewUpdateHistoryIdentifier uid = new ViewUpdateHistoryIdentifier();
		/// <summary>
		/// Typed as the shared IIdentifier interface while the backing field keeps the concrete
		/// type; IdentityType reports that concrete type.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID { get { return this.uid; } set { this.uid = (ViewUpdateHistoryIdentifier)value; } }
    
    /// <summary>
    /// Starts as a new CompanyIdentifier. The Parent getter returns this field, Validate attaches
    /// it to its UID error, and ParentIdentityType reports its type. Clone does not copy it, so a
    /// clone's parent is a fresh CompanyIdentifier, not the source's.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual SDK.CrossCutting.IParentIdentifier Parent { get { return this.parent; } set { if (this.uid == null) this.uid = new ViewUpdateHistoryIdentifier(); } }

    /// <summary>
    /// Non-nullable, so PeriodStart is never missing: until a value is assigned it reads
    /// default(DateTime), which the constructor leaves in place.
    /// </summary>
    [AccessColumnSource("PeriodStart")]
    public virtual System.DateTime PeriodStart { get; set; }
    
    [AccessColumnSource("PeriodEnd")]
    public virtual System.DateTime PeriodEnd { get; set; }
    
    /// <summary>
    /// Left null by the constructor, like every string column. Clone copies the reference, and
    /// because .NET strings are immutable, neither entity can alter the other's text through it.
    /// </summary>
    [AccessColumnSource("HistoryRef"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string HistoryRef { get; set; }
    
    /// <summary>
    /// ProcessDate, PeriodStart and PeriodEnd are the only non-nullable columns in the class; every
    /// other property can hold null.
    /// </summary>
    [AccessColumnSource("ProcessDate")]
    public virtual System.DateTime ProcessDate { get; set; }
    
    [AccessColumnSource("TaxWeek")]
    public virtual System.Nullable<short> TaxWeek { get; set; }
    
    [AccessColumnSource("TaxMonth")]
    public virtual System.Nullable<short> TaxMonth { get; set; }
    
    [AccessColumnSource("TaxYearStart")]
    public virtual System.Nullable<short> TaxYearStart { get; set; }
    
    /// <summary>
    /// PaymentMethod and PaymentPeriod carry no StringLength attribute, unlike HistoryRef,
    /// ChequeNo, TaxCode, NICat, the DirNICatPrv columns and the two status text columns.
    /// </summary>
    [AccessColumnSource("PaymentMethod")]
    public virtual string PaymentMethod { get; set; }
    
    [AccessColumnSource("PaymentPeriod")]
    public virtual string PaymentPeriod { get; set; }
    
    /// <summary>
    /// short? like TaxWeek, but the constructor does not set it, so it starts null instead of 0;
    /// GetHashCode hashes it either way.
    /// </summary>
    [AccessColumnSource("ProcessPeriod")]
    public virtual System.Nullable<short> ProcessPeriod { get; set; }
    
    [AccessColumnSource("Manual8Wks")]
    public virtual System.Nullable<int> Manual8Wks { get; set; }
    
    /// <summary>
    /// A double, so any fractional value can be stored; it starts at 0, not null.
    /// </summary>
    [AccessColumnSource("NIGross8Wks")]
    public virtual System.Nullable<double> NIGross8Wks { get; set; }
    
    [AccessColumnSource("NLPostFlag")]
    public virtual System.Nullable<int> NLPostFlag { get; set; }
    
    /// <summary>
    /// Nullable date left null by the constructor. NLPostFlag, NLPostDate and NLPostReference are
    /// separate columns that this class never checks against one another.
    /// </summary>
    [AccessColumnSource("NLPostDate")]
    public virtual System.Nullable<System.DateTime> NLPostDate { get; set; }
    
    [AccessColumnSource("OnHoliday")]
    public virtual System.Nullable<int> OnHoliday { get; set; }
    
    [AccessColumnSource("HolPrd")]
    public virtual System.Nullable<short> HolPrd { get; set; }
    
    [AccessColumnSource("HolBase")]
    public virtual System.Nullable<double> HolBase { get; set; }
    
    [AccessColumnSource("HolPay")]
    public virtual System.Nullable<double> HolPay { get; set; }
    
    /// <summary>
    /// StartPIWDate and EndPIWDate are independent nullable dates. Nothing in this class requires
    /// EndPIWDate to follow StartPIWDate, or both to be set together.
    /// </summary>
    [AccessColumnSource("StartPIWDate")]
    public virtual System.Nullable<System.DateTime> StartPIWDate { get; set; }
    
    [AccessColumnSource("SSPWks")]
    public virtual System.Nullable<double> SSPWks { get; set; }
    
    [AccessColumnSource("SSPBand")]
    public virtual System.Nullable<short> SSPBand { get; set; }
    
    /// <summary>
    /// Week counts such as SMPWks are doubles, not integers, so fractional weeks can be stored; the
    /// constructor sets them to 0.
    /// </summary>
    [AccessColumnSource("SMPWks")]
    public virtual System.Nullable<double> SMPWks { get; set; }
    
    [AccessColumnSource("SMPRecovd")]
    public virtual System.Nullable<double> SMPRecovd { get; set; }
    
    [AccessColumnSource("SMPNICComp")]
    public virtual System.Nullable<double> SMPNICComp { get; set; }
    
    [AccessColumnSource("NICHolRecovd")]
    public virtual System.Nullable<double> NICHolRecovd { get; set; }
    
    [AccessColumnSource("RefundFlag")]
    public virtual System.Nullable<short> RefundFlag { get; set; }
    
    /// <summary>
    /// ChequeNo is held as a string, so whatever characters the column holds are kept as loaded
    /// rather than parsed into a number.
    /// </summary>
    [AccessColumnSource("ChequeNo"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string ChequeNo { get; set; }
    
    /// <summary>
    /// Employer and employee pension amounts are separate Cur and Hol columns; this class neither
    /// keeps nor computes a total of them.
    /// </summary>
    [AccessColumnSource("EmployerPensCur")]
    public virtual System.Nullable<double> EmployerPensCur { get; set; }
    
    [AccessColumnSource("EmployerPensHol")]
    public virtual System.Nullable<double> EmployerPensHol { get; set; }
    
    [AccessColumnSource("EmployeePensCur")]
    public virtual System.Nullable<double> EmployeePensCur { get; set; }
    
    [AccessColumnSource("EmployeePensHol")]
    public virtual System.Nullable<double> EmployeePensHol { get; set; }
    
    /// <summary>
    /// InactiveYear and Leaver are int? columns that the constructor does not set, so they start
    /// null.
    /// </summary>
    [AccessColumnSource("InactiveYear")]
    public virtual System.Nullable<int> InactiveYear { get; set; }
    
    [AccessColumnSource("Leaver")]
    public virtual System.Nullable<int> Leaver { get; set; }
    
    [AccessColumnSource("SCONRef")]
    public virtual string SCONRef { get; set; }
    
    [AccessColumnSource("EndPIWDate")]
    public virtual System.Nullable<System.DateTime> EndPIWDate { get; set; }
    
    [AccessColumnSource("WaitDays")]
    public virtual System.Nullable<short> WaitDays { get; set; }
    
    /// <summary>
    /// UpdateVersion starts at 0 and, like every other column, is only copied and hashed here;
    /// nothing in this class increments it.
    /// </summary>
    [AccessColumnSource("UpdateVersion")]
    public virtual System.Nullable<short> UpdateVersion { get; set; }
    
    [AccessColumnSource("AVCAmountCur")]
    public virtual System.Nullable<double> AVCAmountCur { get; set; }
    
    [AccessColumnSource("AVCAmountHol")]
    public virtual System.Nullable<double> AVCAmountHol { get; set; }
    
    [AccessColumnSource("APCAmountCur")]
    public virtual System.Nullable<double> APCAmountCur { get; set; }
    
    [AccessColumnSource("APCAmountHol")]
    public virtual System.Nullable<double> APCAmountHol { get; set; }
    
    [AccessColumnSource("EmployerAPCAmountCur")]
    public virtual System.Nullable<double> EmployerAPCAmountCur { get; set; }
    
    [AccessColumnSource("EmployerAPCAmountHol")]
    public virtual System.Nullable<double> EmployerAPCAmountHol { get; set; }
    
    /// <summary>
    /// This pair uses two different stems, GARRADEXPensionableHrsCur and
    /// GARRADEXPensionableHoursHol. The column names come from these attribute strings, so each
    /// must match the table exactly as written.
    /// </summary>
    [AccessColumnSource("GARRADEXPensionableHrsCur")]
    public virtual System.Nullable<double> GARRADEXPensionableHrsCur { get; set; }
    
    [AccessColumnSource("GARRADEXPensionableHoursHol")]
    public virtual System.Nullable<double> GARRADEXPensionableHoursHol { get; set; }
    
    /// <summary>
    /// int? that the constructor sets to 0; no member of this class reads it.
    /// </summary>
    [AccessColumnSource("Status")]
    public virtual System.Nullable<int> Status { get; set; }
    
    [AccessColumnSource("EBankPostFlag")]
    public virtual System.Nullable<int> EBankPostFlag { get; set; }
    
    [AccessColumnSource("TotalHours")]
    public virtual System.Nullable<double> TotalHours { get; set; }
    
    [AccessColumnSource("TotalPay")]
    public virtual System.Nullable<double> TotalPay { get; set; }
    
    /// <summary>
    /// SelForHistReport is an int? that the constructor leaves null; this class never reads or sets
    /// it.
    /// </summary>
    [AccessColumnSource("SelForHistReport")]
    public virtual System.Nullable<int> SelForHistReport { get; set; }
    
    [AccessColumnSource("SAPWks")]
    public virtual System.Nullable<double> SAPWks { get; set; }
    
    [AccessColumnSource("SAPRecovd")]
    public virtual System.Nullable<double> SAPRecovd { get; set; }
    
    [AccessColumnSource("SAPNICComp")]
    public virtual System.Nullable<double> SAPNICComp { get; set; }
    
    [AccessColumnSource("SPPWks")]
    public virtual System.Nullable<double> SPPWks { get; set; }
    
    [AccessColumnSource("ShPPWks")]
    public virtual System.Nullable<double> ShPPWks { get; set; }
    
    [AccessColumnSource("SPPAWks")]
    public virtual System.Nullable<double> SPPAWks { get; set; }
    
    [AccessColumnSource("SPPRecovd")]
    public virtual System.Nullable<double> SPPRecovd { get; set; }
    
    [AccessColumnSource("ShPPRecovd")]
    public virtual System.Nullable<double> ShPPRecovd { get; set; }
    
    [AccessColumnSource("SPPNICComp")]
    public virtual System.Nullable<double> SPPNICComp { get; set; }
    
    [AccessColumnSource("ShPPNICComp")]
    public virtual System.Nullable<double> ShPPNICComp { get; set; }
    
    /// <summary>
    /// FinalPayRun and the three IncludeOutstanding columns after it are int? values the
    /// constructor leaves null.
    /// </summary>
    [AccessColumnSource("FinalPayRun")]
    public virtual System.Nullable<int> FinalPayRun { get; set; }
    
    [AccessColumnSource("IncludeOutstandingSxP")]
    public virtual System.Nullable<int> IncludeOutstandingSxP { get; set; }
    
    [AccessColumnSource("IncludeOutstandingLoans")]
    public virtual System.Nullable<int> IncludeOutstandingLoans { get; set; }
    
    [AccessColumnSource("IncludeOutstandingHolidayFund")]
    public virtual System.Nullable<int> IncludeOutstandingHolidayFund { get; set; }
    
    [AccessColumnSource("SMPWeeksCurrentlyDue")]
    public virtual System.Nullable<double> SMPWeeksCurrentlyDue { get; set; }
    
    [AccessColumnSource("SAPWeeksCurrentlyDue")]
    public virtual System.Nullable<double> SAPWeeksCurrentlyDue { get; set; }
    
    [AccessColumnSource("SPPWeeksCurrentlyDue")]
    public virtual System.Nullable<double> SPPWeeksCurrentlyDue { get; set; }
    
    [AccessColumnSource("ShPPWeeksCurrentlyDue")]
    public virtual System.Nullable<double> ShPPWeeksCurrentlyDue { get; set; }
    
    [AccessColumnSource("SPPAWeeksCurrentlyDue")]
    public virtual System.Nullable<double> SPPAWeeksCurrentlyDue { get; set; }
    
    /// <summary>
    /// NLPostReference and NLBankPostReference are plain strings with no length attribute, left
    /// null on a fresh entity. NLBankPostDate, declared between them, is a nullable date that also
    /// starts null.
    /// </summary>
    [AccessColumnSource("NLPostReference")]
    public virtual string NLPostReference { get; set; }
    
    [AccessColumnSource("NLBankPostDate")]
    public virtual System.Nullable<System.DateTime> NLBankPostDate { get; set; }
    
    [AccessColumnSource("NLBankPostReference")]
    public virtual string NLBankPostReference { get; set; }
    
    /// <summary>
    /// TotalGross and the gross, tax and pay columns after it are stored figures. This class
    /// derives none of them from another, so each must be assigned on its own.
    /// </summary>
    [AccessColumnSource("TotalGross")]
    public virtual System.Nullable<double> TotalGross { get; set; }
    
    [AccessColumnSource("GrossForTax")]
    public virtual System.Nullable<double> GrossForTax { get; set; }
    
    [AccessColumnSource("GrossForTaxTD")]
    public virtual System.Nullable<double> GrossForTaxTD { get; set; }
    
    [AccessColumnSource("GrossForNIC")]
    public virtual System.Nullable<double> GrossForNIC { get; set; }
    
    [AccessColumnSource("FreePayTD")]
    public virtual System.Nullable<double> FreePayTD { get; set; }
    
    [AccessColumnSource("AddPayTD")]
    public virtual System.Nullable<double> AddPayTD { get; set; }
    
    [AccessColumnSource("AdjustTaxPayTD")]
    public virtual System.Nullable<double> AdjustTaxPayTD { get; set; }
    
    [AccessColumnSource("PreTaxPay")]
    public virtual System.Nullable<double> PreTaxPay { get; set; }
    
    [AccessColumnSource("PreTaxDed")]
    public virtual System.Nullable<double> PreTaxDed { get; set; }
    
    [AccessColumnSource("TaxDueTD")]
    public virtual System.Nullable<double> TaxDueTD { get; set; }
    
    [AccessColumnSource("TaxDue")]
    public virtual System.Nullable<double> TaxDue { get; set; }
    
    [AccessColumnSource("KCodeRegLimit")]
    public virtual System.Nullable<double> KCodeRegLimit { get; set; }
    
    /// <summary>
    /// Like the other numeric result columns, a double rather than a decimal. Amounts such as 0.1
    /// are therefore held only approximately, and exact equality between a computed and a stored
    /// value can fail.
    /// </summary>
    [AccessColumnSource("TaxPaid")]
    public virtual System.Nullable<double> TaxPaid { get; set; }
    
    [AccessColumnSource("TaxNotCol")]
    public virtual System.Nullable<double> TaxNotCol { get; set; }
    
    [AccessColumnSource("TaxPaidTD")]
    public virtual System.Nullable<double> TaxPaidTD { get; set; }
    
    [AccessColumnSource("PstTaxPay")]
    public virtual System.Nullable<double> PstTaxPay { get; set; }
    
    [AccessColumnSource("PstTaxDed")]
    public virtual System.Nullable<double> PstTaxDed { get; set; }
    
    [AccessColumnSource("CourtOrders")]
    public virtual System.Nullable<double> CourtOrders { get; set; }
    
    [AccessColumnSource("StdNICEarns")]
    public virtual System.Nullable<double> StdNICEarns { get; set; }
    
    [AccessColumnSource("EmployeeNIC")]
    public virtual System.Nullable<double> EmployeeNIC { get; set; }
    
    [AccessColumnSource("EmployeeNICForPayslip")]
    public virtual System.Nullable<double> EmployeeNICForPayslip { get; set; }
    
    [AccessColumnSource("EmployerNIC")]
    public virtual System.Nullable<double> EmployerNIC { get; set; }
    
    [AccessColumnSource("ConOutNICEarns")]
    public virtual System.Nullable<double> ConOutNICEarns { get; set; }
    
    [AccessColumnSource("ConOutNICEmployee")]
    public virtual System.Nullable<double> ConOutNICEmployee { get; set; }
    
    /// <summary>
    /// NetPay1, NetPay2, CashRndBF, CashRndCF and RndNetPay are separate stored doubles. No
    /// arithmetic between them happens in this class, so changing one does not update the others.
    /// </summary>
    [AccessColumnSource("NetPay1")]
    public virtual System.Nullable<double> NetPay1 { get; set; }
    
    [AccessColumnSource("CashRndBF")]
    public virtual System.Nullable<double> CashRndBF { get; set; }
    
    [AccessColumnSource("NetPay2")]
    public virtual System.Nullable<double> NetPay2 { get; set; }
    
    [AccessColumnSource("CashRndCF")]
    public virtual System.Nullable<double> CashRndCF { get; set; }
    
    [AccessColumnSource("RndNetPay")]
    public virtual System.Nullable<double> RndNetPay { get; set; }
    
    [AccessColumnSource("TaxCode"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string TaxCode { get; set; }
    
    /// <summary>
    /// Wk1BasisFlag is an int? the constructor leaves null.
    /// </summary>
    [AccessColumnSource("Wk1BasisFlag")]
    public virtual System.Nullable<int> Wk1BasisFlag { get; set; }
    
    [AccessColumnSource("SSPPaid")]
    public virtual System.Nullable<double> SSPPaid { get; set; }
    
    [AccessColumnSource("SMPPaid")]
    public virtual System.Nullable<double> SMPPaid { get; set; }
    
    [AccessColumnSource("NICat"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string NICat { get; set; }
    
    [AccessColumnSource("ConOutFlag")]
    public virtual System.Nullable<int> ConOutFlag { get; set; }
    
    [AccessColumnSource("NICHolNotConOut")]
    public virtual System.Nullable<double> NICHolNotConOut { get; set; }
    
    [AccessColumnSource("EmployerRebate")]
    public virtual System.Nullable<double> EmployerRebate { get; set; }
    
    /// <summary>
    /// The NICEarnsTo... columns are independent doubles starting at 0. This class does not require
    /// them to be ordered, or to add up to any other column.
    /// </summary>
    [AccessColumnSource("NICEarnsToLEL")]
    public virtual System.Nullable<double> NICEarnsToLEL { get; set; }
    
    [AccessColumnSource("NICEarnsToET")]
    public virtual System.Nullable<double> NICEarnsToET { get; set; }
    
    [AccessColumnSource("NICEarnsToUAP")]
    public virtual System.Nullable<double> NICEarnsToUAP { get; set; }
    
    [AccessColumnSource("NICEarnsToUEL")]
    public virtual System.Nullable<double> NICEarnsToUEL { get; set; }
    
    [AccessColumnSource("EmployeeRebate")]
    public virtual System.Nullable<double> EmployeeRebate { get; set; }
    
    [AccessColumnSource("NICEarnsToEeET")]
    public virtual System.Nullable<double> NICEarnsToEeET { get; set; }
    
    [AccessColumnSource("NICEarnsToErET")]
    public virtual System.Nullable<double> NICEarnsToErET { get; set; }
    
    [AccessColumnSource("TaxCreditsCur")]
    public virtual System.Nullable<double> TaxCreditsCur { get; set; }
    
    [AccessColumnSource("TaxCreditsHol")]
    public virtual System.Nullable<double> TaxCreditsHol { get; set; }
    
    [AccessColumnSource("SLRPaymentCur")]
    public virtual System.Nullable<double> SLRPaymentCur { get; set; }
    
    [AccessColumnSource("SLRPaymentHol")]
    public virtual System.Nullable<double> SLRPaymentHol { get; set; }
    
    [AccessColumnSource("PGLRPaymentCur")]
    public virtual System.Nullable<double> PGLRPaymentCur { get; set; }
    
    [AccessColumnSource("PGLRPaymentHol")]
    public virtual System.Nullable<double> PGLRPaymentHol { get; set; }
    
    [AccessColumnSource("StdNICEarnsHol")]
    public virtual System.Nullable<double> StdNICEarnsHol { get; set; }
    
    [AccessColumnSource("TaxRefundWithheld")]
    public virtual System.Nullable<double> TaxRefundWithheld { get; set; }
    
    [AccessColumnSource("PaidTaxRefundWithheld")]
    public virtual System.Nullable<double> PaidTaxRefundWithheld { get; set; }
    
    [AccessColumnSource("EmploymentStatus")]
    public virtual System.Nullable<short> EmploymentStatus { get; set; }
    
    [AccessColumnSource("EmployeeRebatePaid")]
    public virtual System.Nullable<double> EmployeeRebatePaid { get; set; }
    
    [AccessColumnSource("TotalAttachCosts")]
    public virtual System.Nullable<double> TotalAttachCosts { get; set; }
    
    /// <summary>
    /// Pensionable is a double, not a flag, and starts at 0 like the double columns around it.
    /// </summary>
    [AccessColumnSource("Pensionable")]
    public virtual System.Nullable<double> Pensionable { get; set; }
    
    [AccessColumnSource("HolidayFundTD")]
    public virtual System.Nullable<double> HolidayFundTD { get; set; }
    
    [AccessColumnSource("HolidayFundPaid")]
    public virtual System.Nullable<double> HolidayFundPaid { get; set; }
    
    [AccessColumnSource("HolidayFundAccrued")]
    public virtual System.Nullable<double> HolidayFundAccrued { get; set; }
    
    /// <summary>
    /// HolidaySchemeRef is an int?, set to 0 by the constructor, among HolidayFund columns that are
    /// otherwise doubles.
    /// </summary>
    [AccessColumnSource("HolidaySchemeRef")]
    public virtual System.Nullable<int> HolidaySchemeRef { get; set; }
    
    [AccessColumnSource("HolidayFundPaidHol")]
    public virtual System.Nullable<double> HolidayFundPaidHol { get; set; }
    
    [AccessColumnSource("HolidayFundAccruedHol")]
    public virtual System.Nullable<double> HolidayFundAccruedHol { get; set; }
    
    [AccessColumnSource("PrimaryRebate")]
    public virtual System.Nullable<double> PrimaryRebate { get; set; }
    
    [AccessColumnSource("SecondaryRebate")]
    public virtual System.Nullable<double> SecondaryRebate { get; set; }
    
    [AccessColumnSource("DirEENICCur")]
    public virtual System.Nullable<double> DirEENICCur { get; set; }
    
    [AccessColumnSource("DirERNICCur")]
    public virtual System.Nullable<double> DirERNICCur { get; set; }
    
    [AccessColumnSource("DirERRebateCur")]
    public virtual System.Nullable<double> DirERRebateCur { get; set; }
    
    [AccessColumnSource("DirEERebateCur")]
    public virtual System.Nullable<double> DirEERebateCur { get; set; }
    
    /// <summary>
    /// Each Prv group repeats the same seven columns: DirNICatPrvN as text, DirNIContPrvN as int?,
    /// then five doubles. The groups differ only by the digit in the property and column names.
    /// </summary>
    [AccessColumnSource("DirNICatPrv1"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string DirNICatPrv1 { get; set; }
    
    [AccessColumnSource("DirNIContPrv1")]
    public virtual System.Nullable<int> DirNIContPrv1 { get; set; }
    
    [AccessColumnSource("DirEENICPrv1")]
    public virtual System.Nullable<double> DirEENICPrv1 { get; set; }
    
    [AccessColumnSource("DirERNICPrv1")]
    public virtual System.Nullable<double> DirERNICPrv1 { get; set; }
    
    [AccessColumnSource("DirERRebatePrv1")]
    public virtual System.Nullable<double> DirERRebatePrv1 { get; set; }
    
    [AccessColumnSource("DirEERebatePrv1")]
    public virtual System.Nullable<double> DirEERebatePrv1 { get; set; }
    
    [AccessColumnSource("DirEarnsAdjPrv1")]
    public virtual System.Nullable<double> DirEarnsAdjPrv1 { get; set; }
    
    [AccessColumnSource("DirNICatPrv2"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string DirNICatPrv2 { get; set; }
    
    [AccessColumnSource("DirNIContPrv2")]
    public virtual System.Nullable<int> DirNIContPrv2 { get; set; }
    
    [AccessColumnSource("DirEENICPrv2")]
    public virtual System.Nullable<double> DirEENICPrv2 { get; set; }
    
    [AccessColumnSource("DirERNICPrv2")]
    public virtual System.Nullable<double> DirERNICPrv2 { get; set; }
    
    [AccessColumnSource("DirERRebatePrv2")]
    public virtual System.Nullable<double> DirERRebatePrv2 { get; set; }
    
    [AccessColumnSource("DirEERebatePrv2")]
    public virtual System.Nullable<double> DirEERebatePrv2 { get; set; }
    
    [AccessColumnSource("DirEarnsAdjPrv2")]
    public virtual System.Nullable<double> DirEarnsAdjPrv2 { get; set; }
    
    [AccessColumnSource("DirNICatPrv3"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string DirNICatPrv3 { get; set; }
    
    [AccessColumnSource("DirNIContPrv3")]
    public virtual System.Nullable<int> DirNIContPrv3 { get; set; }
    
    [AccessColumnSource("DirEENICPrv3")]
    public virtual System.Nullable<double> DirEENICPrv3 { get; set; }
    
    [AccessColumnSource("DirERNICPrv3")]
    public virtual System.Nullable<double> DirERNICPrv3 { get; set; }
    
    [AccessColumnSource("DirERRebatePrv3")]
    public virtual System.Nullable<double> DirERRebatePrv3 { get; set; }
    
    [AccessColumnSource("DirEERebatePrv3")]
    public virtual System.Nullable<double> DirEERebatePrv3 { get; set; }
    
    [AccessColumnSource("DirEarnsAdjPrv3")]
    public virtual System.Nullable<double> DirEarnsAdjPrv3 { get; set; }
    
    [AccessColumnSource("RndNetPaySecAcc")]
    public virtual System.Nullable<double> RndNetPaySecAcc { get; set; }
    
    /// <summary>
    /// ManualNI and PayByNet are int? columns that the constructor leaves null, while the
    /// NetForGross and CostOfNetPay doubles around them start at 0.
    /// </summary>
    [AccessColumnSource("ManualNI")]
    public virtual System.Nullable<int> ManualNI { get; set; }
    
    [AccessColumnSource("NetForGrossCur")]
    public virtual System.Nullable<double> NetForGrossCur { get; set; }
    
    [AccessColumnSource("NetForGrossHol")]
    public virtual System.Nullable<double> NetForGrossHol { get; set; }
    
    [AccessColumnSource("PayByNet")]
    public virtual System.Nullable<int> PayByNet { get; set; }
    
    [AccessColumnSource("TaxCostOfNetPay")]
    public virtual System.Nullable<double> TaxCostOfNetPay { get; set; }
    
    [AccessColumnSource("NICostOfNetPay")]
    public virtual System.Nullable<double> NICostOfNetPay { get; set; }
    
    [AccessColumnSource("CostOfNetPay")]
    public virtual System.Nullable<double> CostOfNetPay { get; set; }
    
    [AccessColumnSource("TotalLoansPaid")]
    public virtual System.Nullable<double> TotalLoansPaid { get; set; }
    
    [AccessColumnSource("TotalLoansPaidHol")]
    public virtual System.Nullable<double> TotalLoansPaidHol { get; set; }
    
    [AccessColumnSource("SAPPaid")]
    public virtual System.Nullable<double> SAPPaid { get; set; }
    
    [AccessColumnSource("SPPPaid")]
    public virtual System.Nullable<double> SPPPaid { get; set; }
    
    [AccessColumnSource("ShPPPaid")]
    public virtual System.Nullable<double> ShPPPaid { get; set; }
    
    [AccessColumnSource("HolidayFundPaidByEmployer")]
    public virtual System.Nullable<double> HolidayFundPaidByEmployer { get; set; }
    
    /// <summary>
    /// A string column like the others: the constructor leaves it null, Clone copies it and
    /// GetHashCode includes it. Two entities differing only in this text can therefore hash
    /// differently.
    /// </summary>
    [AccessColumnSource("BACSHashRandomString")]
    public virtual string BACSHashRandomString { get; set; }
    
    [AccessColumnSource("SalarySacrificeAmount")]
    public virtual System.Nullable<double> SalarySacrificeAmount { get; set; }
    
    [AccessColumnSource("GrossPayForSalarySacrifice")]
    public virtual System.Nullable<double> GrossPayForSalarySacrifice { get; set; }
    
    [AccessColumnSource("UserID")]
    public virtual System.Nullable<int> UserID { get; set; }
    
    /// <summary>
    /// QualifyingEarnings, QualifyingEarningsHol and QualifyingEarningsBelowAEThreshold are three
    /// separate doubles, all 0 on a fresh entity, and no rule here links them.
    /// </summary>
    [AccessColumnSource("QualifyingEarnings")]
    public virtual System.Nullable<double> QualifyingEarnings { get; set; }
    
    [AccessColumnSource("QualifyingEarningsHol")]
    public virtual System.Nullable<double> QualifyingEarningsHol { get; set; }
    
    [AccessColumnSource("QualifyingEarningsBelowAEThreshold")]
    public virtual System.Nullable<double> QualifyingEarningsBelowAEThreshold { get; set; }
    
    [AccessColumnSource("ForeignTaxCreditCur")]
    public virtual System.Nullable<double> ForeignTaxCreditCur { get; set; }
    
    [AccessColumnSource("ForeignTaxCreditHol")]
    public virtual System.Nullable<double> ForeignTaxCreditHol { get; set; }
    
    [AccessColumnSource("AdjustedTaxPaid")]
    public virtual System.Nullable<double> AdjustedTaxPaid { get; set; }
    
    /// <summary>
    /// int? set to -1 by the constructor, so HasValue is true on a fresh entity. A -1 that arrives
    /// through Clone or from a caller looks the same as this default.
    /// </summary>
    [AccessColumnSource("StudentLoanPlanType")]
    public virtual System.Nullable<int> StudentLoanPlanType { get; set; }
    
    /// <summary>
    /// TotalBiKPayment, TotalTaxableBiKPayment and TotalNiableBiKPayment pairs are stored
    /// independently; nothing here requires the taxable or Niable figure to lie within the total.
    /// </summary>
    [AccessColumnSource("TotalBiKPaymentCur")]
    public virtual System.Nullable<double> TotalBiKPaymentCur { get; set; }
    
    [AccessColumnSource("TotalBiKPaymentHol")]
    public virtual System.Nullable<double> TotalBiKPaymentHol { get; set; }
    
    [AccessColumnSource("TotalTaxableBiKPaymentCur")]
    public virtual System.Nullable<double> TotalTaxableBiKPaymentCur { get; set; }
    
    [AccessColumnSource("TotalTaxableBiKPaymentHol")]
    public virtual System.Nullable<double> TotalTaxableBiKPaymentHol { get; set; }
    
    [AccessColumnSource("TotalNiableBiKPaymentCur")]
    public virtual System.Nullable<double> TotalNiableBiKPaymentCur { get; set; }
    
    [AccessColumnSource("TotalNiableBiKPaymentHol")]
    public virtual System.Nullable<double> TotalNiableBiKPaymentHol { get; set; }
    
    [AccessColumnSource("DRPaymentCur")]
    public virtual System.Nullable<double> DRPaymentCur { get; set; }
    
    [AccessColumnSource("DRPaymentHol")]
    public virtual System.Nullable<double> DRPaymentHol { get; set; }
    
    /// <summary>
    /// JobholderStatus and AutoEnrolmentStatus each have a separate text column, and nothing in
    /// this class keeps a status and its text consistent.
    /// </summary>
    [AccessColumnSource("JobholderStatus")]
    public virtual System.Nullable<short> JobholderStatus { get; set; }
    
    [AccessColumnSource("JobholderStatusText"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string JobholderStatusText { get; set; }
    
    [AccessColumnSource("AutoEnrolmentStatus")]
    public virtual System.Nullable<short> AutoEnrolmentStatus { get; set; }
    
    [AccessColumnSource("AutoEnrolmentStatusText"), StringLength(-1, MinimumLength=1, ErrorMessage="")]
    public virtual string AutoEnrolmentStatusText { get; set; }
    
    /// <summary>
    /// Builds a new entity with an object initializer that runs after the constructor, so each
    /// listed column overwrites the constructor default, null included. Example: a source whose
    /// TaxWeek is null yields a clone whose TaxWeek is null, not 0. UID and Parent are not listed,
    /// so the clone keeps the fresh identifiers from its own field initializers. The result is
    /// typed object, so callers cast it.
    /// </summary>
    public virtual object Clone()
    {
      // Lists every mapped column in declaration order. A column added to the class but not added
      // here would keep its constructor default in every clone.
      return new ViewUpdateHistoryEntity() {PeriodStart=this.PeriodStart, PeriodEnd=this.PeriodEnd, HistoryRef=this.HistoryRef, ProcessDate=this.ProcessDate, TaxWeek=this.TaxWeek, TaxMonth=this.TaxMonth, TaxYearStart=this.TaxYearStart, PaymentMethod=this.PaymentMethod, PaymentPeriod=this.PaymentPeriod, ProcessPeriod=this.ProcessPeriod, Manual8Wks=this.Manual8Wks, NIGross8Wks=this.NIGross8Wks, NLPostFlag=this.NLPostFlag, NLPostDate=this.NLPostDate, OnHoliday=this.OnHoliday, HolPrd=this.HolPrd, HolBase=this.HolBase, HolPay=this.HolPay, StartPIWDate=this.StartPIWDate, SSPWks=this.SSPWks, SSPBand=this.SSPBand, SMPWks=this.SMPWks, SMPRecovd=this.SMPRecovd, SMPNICComp=this.SMPNICComp, NICHolRecovd=this.NICHolRecovd, RefundFlag=this.RefundFlag, ChequeNo=this.ChequeNo, EmployerPensCur=this.EmployerPensCur, EmployerPensHol=this.EmployerPensHol, EmployeePensCur=this.EmployeePensCur, EmployeePensHol=this.EmployeePensHol, InactiveYear=this.InactiveYear, Leaver=this.Leaver, SCONRef=this.SCONRef, EndPIWDate=this.EndPIWDate, WaitDays=this.WaitDays, UpdateVersion=this.UpdateVersion, AVCAmountCur=this.AVCAmountCur, AVCAmountHol=this.AVCAmountHol, APCAmountCur=this.APCAmountCur, APCAmountHol=this.APCAmountHol, EmployerAPCAmountCur=this.EmployerAPCAmountCur, EmployerAPCAmountHol=this.EmployerAPCAmountHol, GARRADEXPensionableHrsCur=this.GARRADEXPensionableHrsCur, GARRADEXPensionableHoursHol=this.GARRADEXPensionableHoursHol, Status=this.Status, EBankPostFlag=this.EBankPostFlag, TotalHours=this.TotalHours, TotalPay=this.TotalPay, SelForHistReport=this.SelForHistReport, SAPWks=this.SAPWks, SAPRecovd=this.SAPRecovd, SAPNICComp=this.SAPNICComp, SPPWks=this.SPPWks, ShPPWks=this.ShPPWks, SPPAWks=this.SPPAWks, SPPRecovd=this.SPPRecovd, ShPPRecovd=this.ShPPRecovd, SPPNICComp=this.SPPNICComp, ShPPNICComp=this.ShPPNICComp, FinalPayRun=this.FinalPayRun, IncludeOutstandingSxP=this.IncludeOutstandingSxP, IncludeOutstandingLoans=this.IncludeOutstandingLoans, IncludeOutstandingHolidayFund=this.IncludeOutstandingHolidayFund, SMPWeeksCurrentlyDue=this.SMPWeeksCurrentlyDue, SAPWeeksCurrentlyDue=this.SAPWeeksCurrentlyDue, SPPWeeksCurrentlyDue=this.SPPWeeksCurrentlyDue, ShPPWeeksCurrentlyDue=this.ShPPWeeksCurrentlyDue, SPPAWeeksCurrentlyDue=this.SPPAWeeksCurrentlyDue, NLPostReference=this.NLPostReference, NLBankPostDate=this.NLBankPostDate, NLBankPostReference=this.NLBankPostReference, TotalGross=this.TotalGross, GrossForTax=this.GrossForTax, GrossForTaxTD=this.GrossForTaxTD, GrossForNIC=this.GrossForNIC, FreePayTD=this.FreePayTD, AddPayTD=this.AddPayTD, AdjustTaxPayTD=this.AdjustTaxPayTD, PreTaxPay=this.PreTaxPay, PreTaxDed=this.PreTaxDed, TaxDueTD=this.TaxDueTD, TaxDue=this.TaxDue, KCodeRegLimit=this.KCodeRegLimit, TaxPaid=this.TaxPaid, TaxNotCol=this.TaxNotCol, TaxPaidTD=this.TaxPaidTD, PstTaxPay=this.PstTaxPay, PstTaxDed=this.PstTaxDed, CourtOrders=this.CourtOrders, StdNICEarns=this.StdNICEarns, EmployeeNIC=this.EmployeeNIC, EmployeeNICForPayslip=this.EmployeeNICForPayslip, EmployerNIC=this.EmployerNIC, ConOutNICEarns=this.ConOutNICEarns, ConOutNICEmployee=this.ConOutNICEmployee, NetPay1=this.NetPay1, CashRndBF=this.CashRndBF, NetPay2=this.NetPay2, CashRndCF=this.CashRndCF, RndNetPay=this.RndNetPay, TaxCode=this.TaxCode, Wk1BasisFlag=this.Wk1BasisFlag, SSPPaid=this.SSPPaid, SMPPaid=this.SMPPaid, NICat=this.NICat, ConOutFlag=this.ConOutFlag, NICHolNotConOut=this.NICHolNotConOut, EmployerRebate=this.EmployerRebate, NICEarnsToLEL=this.NICEarnsToLEL, NICEarnsToET=this.NICEarnsToET, NICEarnsToUAP=this.NICEarnsToUAP, NICEarnsToUEL=this.NICEarnsToUEL, EmployeeRebate=this.EmployeeRebate, NICEarnsToEeET=this.NICEarnsToEeET, NICEarnsToErET=this.NICEarnsToErET, TaxCreditsCur=this.TaxCreditsCur, TaxCreditsHol=this.TaxCreditsHol, SLRPaymentCur=this.SLRPaymentCur, SLRPaymentHol=this.SLRPaymentHol, PGLRPaymentCur=this.PGLRPaymentCur, PGLRPaymentHol=this.PGLRPaymentHol, StdNICEarnsHol=this.StdNICEarnsHol, TaxRefundWithheld=this.TaxRefundWithheld, PaidTaxRefundWithheld=this.PaidTaxRefundWithheld, EmploymentStatus=this.EmploymentStatus, EmployeeRebatePaid=this.EmployeeRebatePaid, TotalAttachCosts=this.TotalAttachCosts, Pensionable=this.Pensionable, HolidayFundTD=this.HolidayFundTD, HolidayFundPaid=this.HolidayFundPaid, HolidayFundAccrued=this.HolidayFundAccrued, HolidaySchemeRef=this.HolidaySchemeRef, HolidayFundPaidHol=this.HolidayFundPaidHol, HolidayFundAccruedHol=this.HolidayFundAccruedHol, PrimaryRebate=this.PrimaryRebate, SecondaryRebate=this.SecondaryRebate, DirEENICCur=this.DirEENICCur, DirERNICCur=this.DirERNICCur, DirERRebateCur=this.DirERRebateCur, DirEERebateCur=this.DirEERebateCur, DirNICatPrv1=this.DirNICatPrv1, DirNIContPrv1=this.DirNIContPrv1, DirEENICPrv1=this.DirEENICPrv1, DirERNICPrv1=this.DirERNICPrv1, DirERRebatePrv1=this.DirERRebatePrv1, DirEERebatePrv1=this.DirEERebatePrv1, DirEarnsAdjPrv1=this.DirEarnsAdjPrv1, DirNICatPrv2=this.DirNICatPrv2, DirNIContPrv2=this.DirNIContPrv2, DirEENICPrv2=this.DirEENICPrv2, DirERNICPrv2=this.DirERNICPrv2, DirERRebatePrv2=this.DirERRebatePrv2, DirEERebatePrv2=this.DirEERebatePrv2, DirEarnsAdjPrv2=this.DirEarnsAdjPrv2, DirNICatPrv3=this.DirNICatPrv3, DirNIContPrv3=this.DirNIContPrv3, DirEENICPrv3=this.DirEENICPrv3, DirERNICPrv3=this.DirERNICPrv3, DirERRebatePrv3=this.DirERRebatePrv3, DirEERebatePrv3=this.DirEERebatePrv3, DirEarnsAdjPrv3=this.DirEarnsAdjPrv3, RndNetPaySecAcc=this.RndNetPaySecAcc, ManualNI=this.ManualNI, NetForGrossCur=this.NetForGrossCur, NetForGrossHol=this.NetForGrossHol, PayByNet=this.PayByNet, TaxCostOfNetPay=this.TaxCostOfNetPay, NICostOfNetPay=this.NICostOfNetPay, CostOfNetPay=this.CostOfNetPay, TotalLoansPaid=this.TotalLoansPaid, TotalLoansPaidHol=this.TotalLoansPaidHol, SAPPaid=this.SAPPaid, SPPPaid=this.SPPPaid, ShPPPaid=this.ShPPPaid, HolidayFundPaidByEmployer=this.HolidayFundPaidByEmployer, BACSHashRandomString=this.BACSHashRandomString, SalarySacrificeAmount=this.SalarySacrificeAmount, GrossPayForSalarySacrifice=this.GrossPayForSalarySacrifice, UserID=this.UserID, QualifyingEarnings=this.QualifyingEarnings, QualifyingEarningsHol=this.QualifyingEarningsHol, QualifyingEarningsBelowAEThreshold=this.QualifyingEarningsBelowAEThreshold, ForeignTaxCreditCur=this.ForeignTaxCreditCur, ForeignTaxCreditHol=this.ForeignTaxCreditHol, AdjustedTaxPaid=this.AdjustedTaxPaid, StudentLoanPlanType=this.StudentLoanPlanType, TotalBiKPaymentCur=this.TotalBiKPaymentCur, TotalBiKPaymentHol=this.TotalBiKPaymentHol, TotalTaxableBiKPaymentCur=this.TotalTaxableBiKPaymentCur, TotalTaxableBiKPaymentHol=this.TotalTaxableBiKPaymentHol, TotalNiableBiKPaymentCur=this.TotalNiableBiKPaymentCur, TotalNiableBiKPaymentHol=this.TotalNiableBiKPaymentHol, DRPaymentCur=this.DRPaymentCur, DRPaymentHol=this.DRPaymentHol, JobholderStatus=this.JobholderStatus, JobholderStatusText=this.JobholderStatusText, AutoEnrolmentStatus=this.AutoEnrolmentStatus, AutoEnrolmentStatusText=this.AutoEnrolmentStatusText};
    }
    
    /// <summary>
    /// Folds every mapped column, in declaration order, into one int through Entity.Hash, starting
    /// from 37. UID and Parent are left out, so entities with equal column values but different
    /// identifiers get the same hash, and a Clone() result hashes like its source. Every input is a
    /// settable property, so changing any column after the entity is placed in a hash-based
    /// collection changes its hash.
    /// </summary>
    public override int GetHashCode()
    {
      // Starting value passed by reference into the first Entity.Hash call; each later call
      // receives the value left by the one before it.
      int hash = 37;
      Entity.Hash(ref hash, this.PeriodStart);
      Entity.Hash(ref hash, this.PeriodEnd);
      Entity.Hash(ref hash, this.HistoryRef);
      Entity.Hash(ref hash, this.ProcessDate);
      Entity.Hash(ref hash, this.TaxWeek);
      Entity.Hash(ref hash, this.TaxMonth);
      Entity.Hash(ref hash, this.TaxYearStart);
      Entity.Hash(ref hash, this.PaymentMethod);
      Entity.Hash(ref hash, this.PaymentPeriod);
      Entity.Hash(ref hash, this.ProcessPeriod);
      Entity.Hash(ref hash, this.Manual8Wks);
      Entity.Hash(ref hash, this.NIGross8Wks);
      Entity.Hash(ref hash, this.NLPostFlag);
      Entity.Hash(ref hash, this.NLPostDate);
      Entity.Hash(ref hash, this.OnHoliday);
      Entity.Hash(ref hash, this.HolPrd);
      Entity.Hash(ref hash, this.HolBase);
      Entity.Hash(ref hash, this.HolPay);
      Entity.Hash(ref hash, this.StartPIWDate);
      Entity.Hash(ref hash, this.SSPWks);
      Entity.Hash(ref hash, this.SSPBand);
      Entity.Hash(ref hash, this.SMPWks);
      Entity.Hash(ref hash, this.SMPRecovd);
      Entity.Hash(ref hash, this.SMPNICComp);
      Entity.Hash(ref hash, this.NICHolRecovd);
      Entity.Hash(ref hash, this.RefundFlag);
      Entity.Hash(ref hash, this.ChequeNo);
      Entity.Hash(ref hash, this.EmployerPensCur);
      Entity.Hash(ref hash, this.EmployerPensHol);
      Entity.Hash(ref hash, this.EmployeePensCur);
      Entity.Hash(ref hash, this.EmployeePensHol);
      Entity.Hash(ref hash, this.InactiveYear);
      Entity.Hash(ref hash, this.Leaver);
      Entity.Hash(ref hash, this.SCONRef);
      Entity.Hash(ref hash, this.EndPIWDate);
      Entity.Hash(ref hash, this.WaitDays);
      Entity.Hash(ref hash, this.UpdateVersion);
      Entity.Hash(ref hash, this.AVCAmountCur);
      Entity.Hash(ref hash, this.AVCAmountHol);
      Entity.Hash(ref hash, this.APCAmountCur);
      Entity.Hash(ref hash, this.APCAmountHol);
      Entity.Hash(ref hash, this.EmployerAPCAmountCur);
      Entity.Hash(ref hash, this.EmployerAPCAmountHol);
      Entity.Hash(ref hash, this.GARRADEXPensionableHrsCur);
      Entity.Hash(ref hash, this.GARRADEXPensionableHoursHol);
      Entity.Hash(ref hash, this.Status);
      Entity.Hash(ref hash, this.EBankPostFlag);
      Entity.Hash(ref hash, this.TotalHours);
      Entity.Hash(ref hash, this.TotalPay);
      Entity.Hash(ref hash, this.SelForHistReport);
      Entity.Hash(ref hash, this.SAPWks);
      Entity.Hash(ref hash, this.SAPRecovd);
      Entity.Hash(ref hash, this.SAPNICComp);
      Entity.Hash(ref hash, this.SPPWks);
      Entity.Hash(ref hash, this.ShPPWks);
      Entity.Hash(ref hash, this.SPPAWks);
      Entity.Hash(ref hash, this.SPPRecovd);
      Entity.Hash(ref hash, this.ShPPRecovd);
      Entity.Hash(ref hash, this.SPPNICComp);
      Entity.Hash(ref hash, this.ShPPNICComp);
      Entity.Hash(ref hash, this.FinalPayRun);
      Entity.Hash(ref hash, this.IncludeOutstandingSxP);
      Entity.Hash(ref hash, this.IncludeOutstandingLoans);
      Entity.Hash(ref hash, this.IncludeOutstandingHolidayFund);
      Entity.Hash(ref hash, this.SMPWeeksCurrentlyDue);
      Entity.Hash(ref hash, this.SAPWeeksCurrentlyDue);
      Entity.Hash(ref hash, this.SPPWeeksCurrentlyDue);
      Entity.Hash(ref hash, this.ShPPWeeksCurrentlyDue);
      Entity.Hash(ref hash, this.SPPAWeeksCurrentlyDue);
      Entity.Hash(ref hash, this.NLPostReference);
      Entity.Hash(ref hash, this.NLBankPostDate);
      Entity.Hash(ref hash, this.NLBankPostReference);
      Entity.Hash(ref hash, this.TotalGross);
      Entity.Hash(ref hash, this.GrossForTax);
      Entity.Hash(ref hash, this.GrossForTaxTD);
      Entity.Hash(ref hash, this.GrossForNIC);
      Entity.Hash(ref hash, this.FreePayTD);
      Entity.Hash(ref hash, this.AddPayTD);
      Entity.Hash(ref hash, this.AdjustTaxPayTD);
      Entity.Hash(ref hash, this.PreTaxPay);
      Entity.Hash(ref hash, this.PreTaxDed);
      Entity.Hash(ref hash, this.TaxDueTD);
      Entity.Hash(ref hash, this.TaxDue);
      Entity.Hash(ref hash, this.KCodeRegLimit);
      Entity.Hash(ref hash, this.TaxPaid);
      Entity.Hash(ref hash, this.TaxNotCol);
      Entity.Hash(ref hash, this.TaxPaidTD);
      Entity.Hash(ref hash, this.PstTaxPay);
      Entity.Hash(ref hash, this.PstTaxDed);
      Entity.Hash(ref hash, this.CourtOrders);
      Entity.Hash(ref hash, this.StdNICEarns);
      Entity.Hash(ref hash, this.EmployeeNIC);
      Entity.Hash(ref hash, this.EmployeeNICForPayslip);
      Entity.Hash(ref hash, this.EmployerNIC);
      Entity.Hash(ref hash, this.ConOutNICEarns);
      Entity.Hash(ref hash, this.ConOutNICEmployee);
      Entity.Hash(ref hash, this.NetPay1);
      Entity.Hash(ref hash, this.CashRndBF);
      Entity.Hash(ref hash, this.NetPay2);
      Entity.Hash(ref hash, this.CashRndCF);
      Entity.Hash(ref hash, this.RndNetPay);
      Entity.Hash(ref hash, this.TaxCode);
      Entity.Hash(ref hash, this.Wk1BasisFlag);
      Entity.Hash(ref hash, this.SSPPaid);
      Entity.Hash(ref hash, this.SMPPaid);
      Entity.Hash(ref hash, this.NICat);
      Entity.Hash(ref hash, this.ConOutFlag);
      Entity.Hash(ref hash, this.NICHolNotConOut);
      Entity.Hash(ref hash, this.EmployerRebate);
      Entity.Hash(ref hash, this.NICEarnsToLEL);
      Entity.Hash(ref hash, this.NICEarnsToET);
      Entity.Hash(ref hash, this.NICEarnsToUAP);
      Entity.Hash(ref hash, this.NICEarnsToUEL);
      Entity.Hash(ref hash, this.EmployeeRebate);
      Entity.Hash(ref hash, this.NICEarnsToEeET);
      Entity.Hash(ref hash, this.NICEarnsToErET);
      Entity.Hash(ref hash, this.TaxCreditsCur);
      Entity.Hash(ref hash, this.TaxCreditsHol);
      Entity.Hash(ref hash, this.SLRPaymentCur);
      Entity.Hash(ref hash, this.SLRPaymentHol);
      Entity.Hash(ref hash, this.PGLRPaymentCur);
      Entity.Hash(ref hash, this.PGLRPaymentHol);
      Entity.Hash(ref hash, this.StdNICEarnsHol);
      Entity.Hash(ref hash, this.TaxRefundWithheld);
      Entity.Hash(ref hash, this.PaidTaxRefundWithheld);
      Entity.Hash(ref hash, this.EmploymentStatus);
      Entity.Hash(ref hash, this.EmployeeRebatePaid);
      Entity.Hash(ref hash, this.TotalAttachCosts);
      Entity.Hash(ref hash, this.Pensionable);
      Entity.Hash(ref hash, this.HolidayFundTD);
      Entity.Hash(ref hash, this.HolidayFundPaid);
      Entity.Hash(ref hash, this.HolidayFundAccrued);
      Entity.Hash(ref hash, this.HolidaySchemeRef);
      Entity.Hash(ref hash, this.HolidayFundPaidHol);
      Entity.Hash(ref hash, this.HolidayFundAccruedHol);
      Entity.Hash(ref hash, this.PrimaryRebate);
      Entity.Hash(ref hash, this.SecondaryRebate);
      Entity.Hash(ref hash, this.DirEENICCur);
      Entity.Hash(ref hash, this.DirERNICCur);
      Entity.Hash(ref hash, this.DirERRebateCur);
      Entity.Hash(ref hash, this.DirEERebateCur);
      Entity.Hash(ref hash, this.DirNICatPrv1);
      Entity.Hash(ref hash, this.DirNIContPrv1);
      Entity.Hash(ref hash, this.DirEENICPrv1);
      Entity.Hash(ref hash, this.DirERNICPrv1);
      Entity.Hash(ref hash, this.DirERRebatePrv1);
      Entity.Hash(ref hash, this.DirEERebatePrv1);
      Entity.Hash(ref hash, this.DirEarnsAdjPrv1);
      Entity.Hash(ref hash, this.DirNICatPrv2);
      Entity.Hash(ref hash, this.DirNIContPrv2);
      Entity.Hash(ref hash, this.DirEENICPrv2);
      Entity.Hash(ref hash, this.DirERNICPrv2);
      Entity.Hash(ref hash, this.DirERRebatePrv2);
      Entity.Hash(ref hash, this.DirEERebatePrv2);
      Entity.Hash(ref hash, this.DirEarnsAdjPrv2);
      Entity.Hash(ref hash, this.DirNICatPrv3);
      Entity.Hash(ref hash, this.DirNIContPrv3);
      Entity.Hash(ref hash, this.DirEENICPrv3);
      Entity.Hash(ref hash, this.DirERNICPrv3);
      Entity.Hash(ref hash, this.DirERRebatePrv3);
      Entity.Hash(ref hash, this.DirEERebatePrv3);
      Entity.Hash(ref hash, this.DirEarnsAdjPrv3);
      Entity.Hash(ref hash, this.RndNetPaySecAcc);
      Entity.Hash(ref hash, this.ManualNI);
      Entity.Hash(ref hash, this.NetForGrossCur);
      Entity.Hash(ref hash, this.NetForGrossHol);
      Entity.Hash(ref hash, this.PayByNet);
      Entity.Hash(ref hash, this.TaxCostOfNetPay);
      Entity.Hash(ref hash, this.NICostOfNetPay);
      Entity.Hash(ref hash, this.CostOfNetPay);
      Entity.Hash(ref hash, this.TotalLoansPaid);
      Entity.Hash(ref hash, this.TotalLoansPaidHol);
      Entity.Hash(ref hash, this.SAPPaid);
      Entity.Hash(ref hash, this.SPPPaid);
      Entity.Hash(ref hash, this.ShPPPaid);
      Entity.Hash(ref hash, this.HolidayFundPaidByEmployer);
      Entity.Hash(ref hash, this.BACSHashRandomString);
      Entity.Hash(ref hash, this.SalarySacrificeAmount);
      Entity.Hash(ref hash, this.GrossPayForSalarySacrifice);
      Entity.Hash(ref hash, this.UserID);
      Entity.Hash(ref hash, this.QualifyingEarnings);
      Entity.Hash(ref hash, this.QualifyingEarningsHol);
      Entity.Hash(ref hash, this.QualifyingEarningsBelowAEThreshold);
      Entity.Hash(ref hash, this.ForeignTaxCreditCur);
      Entity.Hash(ref hash, this.ForeignTaxCreditHol);
      Entity.Hash(ref hash, this.AdjustedTaxPaid);
      Entity.Hash(ref hash, this.StudentLoanPlanType);
      Entity.Hash(ref hash, this.TotalBiKPaymentCur);
      Entity.Hash(ref hash, this.TotalBiKPaymentHol);
      Entity.Hash(ref hash, this.TotalTaxableBiKPaymentCur);
      Entity.Hash(ref hash, this.TotalTaxableBiKPaymentHol);
      Entity.Hash(ref hash, this.TotalNiableBiKPaymentCur);
      Entity.Hash(ref hash, this.TotalNiableBiKPaymentHol);
      Entity.Hash(ref hash, this.DRPaymentCur);
      Entity.Hash(ref hash, this.DRPaymentHol);
      Entity.Hash(ref hash, this.JobholderStatus);
      Entity.Hash(ref hash, this.JobholderStatusText);
      Entity.Hash(ref hash, this.AutoEnrolmentStatus);
      // Last column folded in. A new column must be added here as well as in Clone, or changes to
      // it will not affect the hash.
      Entity.Hash(ref hash, this.AutoEnrolmentStatusText);
      return hash;
    }
    
    /// <summary>
    /// An iterator: calling it runs nothing until the result is enumerated, and each enumeration
    /// repeats both checks. The UID check comes first and does not stop the rest, so an entity
    /// without a UID yields the UID error followed by every result of EntityValidator.Validate.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // Reads the virtual UID property, not the field. The result carries the name UID, the null
      // value and the Parent identifier.
      if (this.UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
      // Hands the remaining checks to EntityValidator with this type as the generic argument,
      // passes the caller's context through unchanged, and yields each result as it arrives.
      foreach (ValidationResult result in EntityValidator.Validate<ViewUpdateHistoryEntity>(this, validationContext))
        yield return result;
    }
    
    /// <summary>
    /// Constant true: every ViewUpdateHistoryEntity is treated as having a parent, whose identifier
    /// type ParentIdentityType gives.
    /// </summary>
    public virtual bool HasParent { get { return true; } }
    /// <summary>
    /// The concrete class held in the uid field, the same type the UID setter casts to.
    /// </summary>
    public virtual Type IdentityType { get { return typeof(ViewUpdateHistoryIdentifier); } }
    /// <summary>
    /// Matches the type of the parent field.
    /// </summary>
    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
  }
}
