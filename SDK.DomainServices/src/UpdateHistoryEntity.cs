/*
 * Holds one pay-history record for an employee as a flat set of nullable amounts, flags, enums,
 * dates and short codes, with attributes naming two tables in one string and a column for each
 * data property. The employee link lives only inside the UpdateHistoryIdentifier kept in uid, and
 * Parent converts it to and from a reused EmployeeIdentifier. Validate lazily runs a fixed list of
 * lower-bound, non-empty and length checks through three private helpers, then appends whatever
 * EntityValidator.Validate yields for the same context. Clone and GetHashCode each walk the data
 * properties by hand, so a property added to the class must also be added to both, and usually to
 * the constructor and to Validate, before it is copied, hashed and checked.
 */
namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using CrossCutting;
	using DomainServices.Interfaces;

	/// <summary>
	/// The table string holds two names separated by a space, and AccessColumnSource on each
	/// property gives a column name that in several places differs from the property name (NetPay1,
	/// NICEarnsToET, EmploymentStatus, Status), so renaming a property leaves its column name as it
	/// was, and a column rename needs the attribute edited. MetadataType is the DataAnnotations
	/// link from this type to UpdateHistoryEntityMetadata.
	/// </summary>
	[AccessTableSource("sgtbl_PayValuesHistory sgtbl_UpdateStatus")]
	[MetadataType(typeof(UpdateHistoryEntityMetadata))]
	public class UpdateHistoryEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable, IDomainEntityAccessLevel
	{
		#region Member Variables
		/// <summary>
		/// Backing store for UID and the only place the employee reference is held; the field
		/// initializer gives each new instance, including each instance built by Clone, its own
		/// fresh identifier before the constructor body runs.
		/// </summary>
		private UpdateHistoryIdentifier uid = new UpdateHistoryIdentifier();
		/// <summary>
		/// Reused on every read of Parent: the getter overwrites its Reference from uid and hands
		/// back this same instance, so a caller holding an earlier result sees later changes, and a
		/// Reference a caller writes into it is replaced on the next read whenever uid is present.
		/// </summary>
		private EmployeeIdentifier parent = new EmployeeIdentifier();
		#endregion

		#region Constructor
		/// <summary>
		/// Sets default values on class instantiation.
		/// </summary>
		public UpdateHistoryEntity()
		{
			// Numeric nullable properties start at 0 rather than null, so a fresh entity holds no
			// negative amount for the lower-bound checks in Validate to report. Properties not
			// assigned here keep the language default: TaxCode and the other strings are null,
			// PeriodStart, PeriodEnd and ProcessDate are DateTime.MinValue, the nullable dates and
			// HolidaySchemeReference are null, and bools such as OnHoliday, Leaver and
			// InactiveYear are false.
			TotalGross = 0;
			GrossForTax = 0;
			GrossForTaxToDate = 0;
			GrossForNIC = 0;
			FreePayToDate = 0;
			AddPayToDate = 0;
			AdjustTaxPayToDate = 0;
			PreTaxPayments = 0;
			PreTaxDeduction = 0;
			TaxDueToDate = 0;
			TaxDue = 0;
			KCodeRegLimit = 0;
			TaxPaid = 0;
			TaxNotCollected = 0;
			TaxPaidToDate = 0;
			PostTaxPayments = 0;
			PostTaxDeductions = 0;
			CourtOrders = 0;
			StandardNICEarnings = 0;
			EmployeeNIC = 0;
			EmployerNIC = 0;
			ContractedOutNICEarnings = 0;
			ContractedOutNICEmployeeContributions = 0;
			// The pair of net pay amounts, excluding and including the brought-forward figure,
			// starts at 0 alongside the cash rounding amounts on either side of it; all five are
			// checked for a lower bound of 0 in Validate.
			NetEmployeesPayExcludingBF = 0;
			CashRndBroughtForward = 0;
			NetEmployeesPayIncluddingBF = 0;
			CashRndCarriedForward = 0;
			EmployeesRoundedNetPay = 0;
			// Wk1BasisFlag and the other false assignments in this constructor match the bool
			// default, so removing them would not change a new instance.
			Wk1BasisFlag = false;
			SSPPaid = 0;
			SMPPaid = 0;
			// The property shares its name with the enum type NICategory; on the right-hand side
			// the name resolves to the enum, so NICategory.Nothing is the enum member, not a
			// member read from the property value.
			NICategory = NICategory.Nothing;
			ContractedOutFlag = false;
			NICHolidayNotContractedOut = 0;
			EmployerRebate = 0;
			NICEarningsToLEL = 0;
			NICEarningsToPT = 0;
			NICEarningsToUAP = 0;
			NICEarningsToUEL = 0;
			EmployeeRebate = 0;
			SLRPaymentCurrent = 0;
			SLRPaymentHoliday = 0;
			PGLRPaymentCurrent = 0;
			PGLRPaymentHoliday = 0;
			StdNICEarningsHoliday = 0;
			TaxRefundWithheld = 0;
			PaidTaxRefundWithheld = 0;
			// DirectorStatus begins as NotADirector; its attribute ties it to the column
			// EmploymentStatus rather than a column of its own name.
			DirectorStatus = DirectorStatus.NotADirector;
			TotalAttachmentAdminCosts = 0;
			Pensionable = 0;
			HolidayFundToDate = 0;
			HolidayFundPaid = 0;
			HolidayFundAccrued = 0;
			HolidayFundPaidHoliday = 0;
			HolidayFundAccruedHoliday = 0;
			PrimaryRebate = 0;
			SecondaryRebate = 0;
			DirectorEmployeeNICCurrent = 0;
			DirectorEmployerNICCurrent = 0;
			DirectorEmployeeRebateCurrent = 0;
			DirectorEmployerRebateCurrent = 0;
			// Each of the three previous-period director sets starts with category Nothing and
			// zero amounts; their ContractedOut flags are not assigned here and stay false by
			// default. The sets share one shape, and Validate, Clone and GetHashCode each list all
			// three, so a member added to one set needs the same change in each of those places.
			DirectorNICategoryPrevious1 = NICategory.Nothing;
			DirectorEmployeeNICPrevious1 = 0;
			DirectorEmployerNICPrevious1 = 0;
			DirectorEmployerRebatePrevious1 = 0;
			DirectorEmployeeRebatePrevious1 = 0;
			DirectorEarningsAdjustmentPrevious1 = 0;
			DirectorNICategoryPrevious2 = NICategory.Nothing;
			DirectorEmployeeNICPrevious2 = 0;
			DirectorEmployerNICPrevious2 = 0;
			DirectorEmployerRebatePrevious2 = 0;
			DirectorEmployeeRebatePrevious2 = 0;
			DirectorEarningsAdjustmentPrevious2 = 0;
			DirectorNICategoryPrevious3 = NICategory.Nothing;
			DirectorEmployeeNICPrevious3 = 0;
			DirectorEmployerNICPrevious3 = 0;
			DirectorEmployerRebatePrevious3 = 0;
			DirectorEmployeeRebatePrevious3 = 0;
			DirectorEarningsAdjustmentPrevious3 = 0;
			RndNetPaySecAcc = 0;
			ManualNI = false;
			NetForGrossCurrent = 0;
			NetForGrossHoliday = 0;
			PayByNet = false;
			TaxCostOfNetPay = 0;
			NICostOfNetPay = 0;
			CostOfNetPay = 0;
			TotalLoansPaid = 0;
			TotalLoansPaidHoliday = 0;
			SAPPaid = 0;
			SPPPaid = 0;
			HolidayFundPaidByEmployer = 0;
			SalarySacrificeAmount = 0;
			GrossForSalarySacrifice = 0;
			QualifyingEarnings = 0;
			QualifyingEarningsHol = 0;
			QualifyingEarningsBelowAEThreshold = 0;
			ShPPPaid = 0;
			ForeignTaxCreditCur = 0;
			ForeignTaxCreditHol = 0;
			AdjustedTaxPaid = 0;
			// StudentLoanPlanType starts at -1, unlike the other numbers here; it has no
			// CheckMinimum entry in Validate, so this negative start does not produce a failure
			// from those checks.
			StudentLoanPlanType = -1;
			TotalBiKPaymentCur = 0;
			TotalBiKPaymentHol = 0;
			TotalTaxableBiKPaymentCur = 0;
			TotalTaxableBiKPaymentHol = 0;
			TotalNiableBiKPaymentCur = 0;
			TotalNiableBiKPaymentHol = 0;
			DRPaymentCur = 0;
			DRPaymentHol = 0;
			DRNiablePaymentCur = 0;
			DRNiablePaymentHol = 0;
			SPBPPaid = 0;
			// TaxWeek, TaxMonth and TaxYearStart start at 0; they are short values with no Range
			// attribute and no lower-bound check in Validate.
			TaxWeek = 0;
			TaxMonth = 0;
			TaxYearStart = 0;
			NIGross8Wks = 0;
			HolidayPeriod = 0;
			HolidayBase = 0;
			HolidayPay = 0;
			SSPWeeks = 0;
			SSPBand = 0;
			SMPWeeks = 0;
			SMPRecovered = 0;
			SMPNICComp = 0;
			NIHolidayRecovered = 0;
			RefundFlag = 0;
			EmployerPensionCurrent = 0;
			EmployerPensionHoliday = 0;
			EmployeePensionCurrent = 0;
			EmployeePensionHoliday = 0;
			WaitDays = 0;
			// UpdateVersion starts at 0 here, and Clone copies it unchanged, so a clone carries
			// the version of its source rather than this default.
			UpdateVersion = 0;
			AVCAmountCurrent = 0;
			AVCAmountHoliday = 0;
			// PayStatus starts as NotProcessed on a new instance, but Clone copies the source's
			// status, so a clone of a processed record keeps that status instead of returning to
			// this value.
			PayStatus = PayStatus.NotProcessed;
			EBankPostFlag = false;
			TotalHours = 0;
			TotalPay = 0;
			SelectedForHistoricalReport = false;
			SAPWeeks = 0;
			SAPRecovered = 0;
			SAPNICComp = 0;
			SPPWeeks = 0;
			SPPAWeeks = 0;
			SPPRecovered = 0;
			SPPNICComp = 0;
			FinalPayRun = false;
			IncludeOutstandingSxP = false;
			IncludeOutstandingLoans = false;
			IncludeOutstandingHolidayFund = false;
			SMPWeeksCurrentlyDue = 0;
			SAPWeeksCurrentlyDue = 0;
			SPPWeeksCurrentlyDue = 0;
			SPPAWeeksCurrentlyDue = 0;
			CsaExportPerformed = false;
			// JobHolderStatus and AutoEnrolmentStatus both begin as RefusedOrNotApplicable;
			// neither has a validation entry, so any enum value passes the checks in Validate.
			JobHolderStatus = JobHolderStatus.RefusedOrNotApplicable;
			AutoEnrolmentStatus = AutoEnrolmentStatus.RefusedOrNotApplicable;
			APCAmountCur = 0;
			APCAmountHol = 0;
			EmployerAPCAmountCur = 0;
			EmployerAPCAmountHol = 0;
			PensionableHrsCur = 0;
			PensionableHrsHol = 0;
			ShPPWks = 0;
			ShPPRecovd = 0;
			ShPPNICComp = 0;
			ShPPWeeksCurrentlyDue = 0;
			SPBPWks = 0;
			SPBPRecovd = 0;
			SPBPNICComp = 0;
			SPBPWeeksCurrentlyDue = 0;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The getter returns the stored identifier as IIdentifier; the setter casts to
		/// UpdateHistoryIdentifier, so assigning any other IIdentifier type throws
		/// InvalidCastException, while null is accepted and leaves uid null until Parent is set.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				uid = (UpdateHistoryIdentifier)value;
			}
		}

		/// <summary>
		/// Parent has no storage of its own: the employee reference is kept as
		/// uid.EmployeeReference, and this property converts between that number and the shared
		/// parent instance. For example, setting Parent to an EmployeeIdentifier with Reference
		/// 1234 writes 1234 into uid, and the next read returns the parent field with Reference
		/// 1234.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				// When uid is null the refresh is skipped, so the returned identifier keeps
				// whatever Reference it held from the last read instead of being reset.
				if (uid != null)
				{
					// Every read writes into the one shared parent object, so the getter changes
					// state; two threads reading Parent on the same entity share and overwrite
					// that object.
					parent.Reference = uid.EmployeeReference;
				}

				return parent;
			}
			set
			{
				// Creates an identifier on demand so that a Parent assignment made after UID was
				// set to null still has somewhere to store the reference.
				if (uid == null)
				{
					uid = new UpdateHistoryIdentifier();
				}

				// A null value sets the stored reference to 0 rather than throwing; a non-null
				// value must be an EmployeeIdentifier, whose Reference is copied into uid and not
				// the object itself.
				uid.EmployeeReference = value != null ? (value as EmployeeIdentifier).Reference : 0;
			}
		}

		/// <summary>
		/// Fixed at true for this type; together with ParentIdentityType it describes the parent as
		/// identified by EmployeeIdentifier.
		/// </summary>
		public virtual bool HasParent
		{
			get { return true; }
		}

		/// <summary>
		/// Matches the type the UID setter casts to and the type held in uid, so it names the only
		/// identifier type UID will accept.
		/// </summary>
		public virtual Type IdentityType
		{
			get { return typeof(UpdateHistoryIdentifier); }
		}

		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

		/// <summary>
		/// AccessLevel has no column attribute, no validation entry, and is neither copied by Clone
		/// nor included in GetHashCode.
		/// </summary>
		public virtual short? AccessLevel { get; set; }

		/// <summary>
		/// The Range lower bound of 0 here and on the amounts below is the same bound CheckMinimum
		/// applies in Validate; the two are declared separately, so changing one leaves the other
		/// as it was.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalGross")]
		public virtual double? TotalGross { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("GrossForTax")]
		public virtual double? GrossForTax { get; set; }

		/// <summary>
		/// GrossForTaxToDate and the other ToDate amounts map to columns ending in TD rather than
		/// the full word, so searches by column name need the short form.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("GrossForTaxTD")]
		public virtual double? GrossForTaxToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("GrossForNIC")]
		public virtual double? GrossForNIC { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("FreePayTD")]
		public virtual double? FreePayToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("AddPayTD")]
		public virtual double? AddPayToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("AdjustTaxPayTD")]
		public virtual double? AdjustTaxPayToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PreTaxPay")]
		public virtual double? PreTaxPayments { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PreTaxDed")]
		public virtual double? PreTaxDeduction { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxDueTD")]
		public virtual double? TaxDueToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxDue")]
		public virtual double? TaxDue { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("KCodeRegLimit")]
		public virtual double? KCodeRegLimit { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxPaid")]
		public virtual double? TaxPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxNotCol")]
		public virtual double? TaxNotCollected { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxPaidTD")]
		public virtual double? TaxPaidToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PstTaxPay")]
		public virtual double? PostTaxPayments { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PstTaxDed")]
		public virtual double? PostTaxDeductions { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("CourtOrders")]
		public virtual double? CourtOrders { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("StdNICEarns")]
		public virtual double? StandardNICEarnings { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeNIC")]
		public virtual double? EmployeeNIC { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerNIC")]
		public virtual double? EmployerNIC { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("ConOutNICEarns")]
		public virtual double? ContractedOutNICEarnings { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("ConOutNICEmployee")]
		public virtual double? ContractedOutNICEmployeeContributions { get; set; }

		/// <summary>
		/// NetEmployeesPayExcludingBF maps to NetPay1 and NetEmployeesPayIncluddingBF maps to
		/// NetPay2; the column names alone do not say which figure each holds, so the attributes
		/// are the reference when reading the table.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NetPay1")]
		public virtual double? NetEmployeesPayExcludingBF { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("CashRndBF")]
		public virtual double? CashRndBroughtForward { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NetPay2")]
		public virtual double? NetEmployeesPayIncluddingBF { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("CashRndCF")]
		public virtual double? CashRndCarriedForward { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("RndNetPay")]
		public virtual double? EmployeesRoundedNetPay { get; set; }

		/// <summary>
		/// TaxCode is the only string property marked Required; in Validate it gets a non-empty
		/// check and a length check of 7 that mirror MinimumLength 1 and the maximum 7 declared
		/// here. A fresh entity has TaxCode null, which CheckNotEmpty lets pass.
		/// </summary>
		[Required]
		[StringLength(7, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("TaxCode")]
		public virtual string TaxCode { get; set; }

		/// <summary>
		/// Wk1BasisFlag, like the other bool properties in the class, has no validation entry and
		/// is copied by Clone and hashed by GetHashCode as a plain value.
		/// </summary>
		[AccessColumnSource("Wk1BasisFlag")]
		public virtual bool Wk1BasisFlag { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SSPPaid")]
		public virtual double? SSPPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SMPPaid")]
		public virtual double? SMPPaid { get; set; }

		/// <summary>
		/// NICategory is a non-nullable enum, so it always holds some enum value; it maps to the
		/// NICat column and has no entry in the Validate checks.
		/// </summary>
		[Required]
		[AccessColumnSource("NICat")]
		public virtual NICategory NICategory { get; set; }

		[AccessColumnSource("ConOutFlag")]
		public virtual bool ContractedOutFlag { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICHolNotConOut")]
		public virtual double? NICHolidayNotContractedOut { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerRebate")]
		public virtual double? EmployerRebate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICEarnsToLEL")]
		public virtual double? NICEarningsToLEL { get; set; }

		/// <summary>
		/// NICEarningsToPT is stored in the column NICEarnsToET, so the property and column names
		/// end in different letters.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICEarnsToET")]
		public virtual double? NICEarningsToPT { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICEarnsToUAP")]
		public virtual double? NICEarningsToUAP { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICEarnsToUEL")]
		public virtual double? NICEarningsToUEL { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeeRebate")]
		public virtual double? EmployeeRebate { get; set; }

		/// <summary>
		/// The Current and Holiday pairs from here on, such as SLRPaymentCurrent and
		/// SLRPaymentHoliday, map to columns ending Cur and Hol; each half is checked, copied and
		/// hashed on its own, and nothing in the class relates one half to the other.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SLRPaymentCur")]
		public virtual double? SLRPaymentCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SLRPaymentHol")]
		public virtual double? SLRPaymentHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PGLRPaymentCur")]
		public virtual double? PGLRPaymentCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PGLRPaymentHol")]
		public virtual double? PGLRPaymentHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("StdNICEarnsHol")]
		public virtual double? StdNICEarningsHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxRefundWithheld")]
		public virtual double? TaxRefundWithheld { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PaidTaxRefundWithheld")]
		public virtual double? PaidTaxRefundWithheld { get; set; }

		[AccessColumnSource("EmploymentStatus")]
		public virtual DirectorStatus DirectorStatus { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalAttachCosts")]
		public virtual double? TotalAttachmentAdminCosts { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("Pensionable")]
		public virtual double? Pensionable { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundTD")]
		public virtual double? HolidayFundToDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundPaid")]
		public virtual double? HolidayFundPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundAccrued")]
		public virtual double? HolidayFundAccrued { get; set; }

		/// <summary>
		/// HolidaySchemeReference is the only object-valued property apart from UID and Parent; it
		/// has no default and no validation entry, and Clone copies it through Entity.NestedClone
		/// instead of plain assignment.
		/// </summary>
		[AccessColumnSource("HolidaySchemeRef")]
		public virtual IIdentifier HolidaySchemeReference { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundPaidHol")]
		public virtual double? HolidayFundPaidHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundAccruedHol")]
		public virtual double? HolidayFundAccruedHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PrimaryRebate")]
		public virtual double? PrimaryRebate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SecondaryRebate")]
		public virtual double? SecondaryRebate { get; set; }

		/// <summary>
		/// The current-period director amounts here and the amounts in the three Previous sets
		/// below are all checked for a lower bound of 0 in Validate, while the category and
		/// contracted-out members of those sets are not checked.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEENICCur")]
		public virtual double? DirectorEmployeeNICCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERNICCur")]
		public virtual double? DirectorEmployerNICCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEERebateCur")]
		public virtual double? DirectorEmployeeRebateCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERRebateCur")]
		public virtual double? DirectorEmployerRebateCurrent { get; set; }

		/// <summary>
		/// The first of three previous-period director sets, each holding a category, a
		/// contracted-out flag, two NIC amounts, two rebates and an earnings adjustment; the set
		/// number is carried into the column names as Prv1, Prv2 and Prv3.
		/// </summary>
		[AccessColumnSource("DirNICatPrv1")]
		public virtual NICategory DirectorNICategoryPrevious1 { get; set; }

		[AccessColumnSource("DirNIContPrv1")]
		public virtual bool DirectorNICContractedOutPrevious1 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEENICPrv1")]
		public virtual double? DirectorEmployeeNICPrevious1 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERNICPrv1")]
		public virtual double? DirectorEmployerNICPrevious1 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERRebatePrv1")]
		public virtual double? DirectorEmployerRebatePrevious1 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEERebatePrv1")]
		public virtual double? DirectorEmployeeRebatePrevious1 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEarnsAdjPrv1")]
		public virtual double? DirectorEarningsAdjustmentPrevious1 { get; set; }

		[AccessColumnSource("DirNICatPrv2")]
		public virtual NICategory DirectorNICategoryPrevious2 { get; set; }

		[AccessColumnSource("DirNIContPrv2")]
		public virtual bool DirectorNICContractedOutPrevious2 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEENICPrv2")]
		public virtual double? DirectorEmployeeNICPrevious2 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERNICPrv2")]
		public virtual double? DirectorEmployerNICPrevious2 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERRebatePrv2")]
		public virtual double? DirectorEmployerRebatePrevious2 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEERebatePrv2")]
		public virtual double? DirectorEmployeeRebatePrevious2 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEarnsAdjPrv2")]
		public virtual double? DirectorEarningsAdjustmentPrevious2 { get; set; }

		[AccessColumnSource("DirNICatPrv3")]
		public virtual NICategory DirectorNICategoryPrevious3 { get; set; }

		[AccessColumnSource("DirNIContPrv3")]
		public virtual bool DirectorNICContractedOutPrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEENICPrv3")]
		public virtual double? DirectorEmployeeNICPrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERNICPrv3")]
		public virtual double? DirectorEmployerNICPrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirERRebatePrv3")]
		public virtual double? DirectorEmployerRebatePrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEERebatePrv3")]
		public virtual double? DirectorEmployeeRebatePrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("DirEarnsAdjPrv3")]
		public virtual double? DirectorEarningsAdjustmentPrevious3 { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("RndNetPaySecAcc")]
		public virtual double? RndNetPaySecAcc { get; set; }

		[AccessColumnSource("ManualNI")]
		public virtual bool ManualNI { get; set; }

		/// <summary>
		/// NetForGrossCurrent and NetForGrossHoliday sit beside the PayByNet flag, but the class
		/// does not tie the amounts to the flag; each is validated, copied and hashed
		/// independently.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NetForGrossCur")]
		public virtual double? NetForGrossCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NetForGrossHol")]
		public virtual double? NetForGrossHoliday { get; set; }

		[AccessColumnSource("PayByNet")]
		public virtual bool PayByNet { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TaxCostOfNetPay")]
		public virtual double? TaxCostOfNetPay { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICostOfNetPay")]
		public virtual double? NICostOfNetPay { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("CostOfNetPay")]
		public virtual double? CostOfNetPay { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalLoansPaid")]
		public virtual double? TotalLoansPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalLoansPaidHol")]
		public virtual double? TotalLoansPaidHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SAPPaid")]
		public virtual double? SAPPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPPaid")]
		public virtual double? SPPPaid { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolidayFundPaidByEmployer")]
		public virtual double? HolidayFundPaidByEmployer { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SalarySacAmount")]
		public virtual double? SalarySacrificeAmount { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("GrossForSalarySac")]
		public virtual double? GrossForSalarySacrifice { get; set; }

		/// <summary>
		/// BACSHashRandomString carries a length limit of 4 matched by CheckMaximumLength in
		/// Validate; Validate checks it only for length, and a null or empty value passes.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[StringLength(4, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("BACSHashRandomString")]
		public virtual string BACSHashRandomString { get; set; }

		/// <summary>
		/// BACSHash has a length limit of 64 enforced by CheckMaximumLength in Validate; null and
		/// empty values pass that check.
		/// </summary>
		[StringLength(64, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("BACSHash")]
		public virtual string BACSHash { get; set; }

		/// <summary>
		/// From here down to SPBPPaid the amounts carry no Range attribute and have no CheckMinimum
		/// entry in Validate, so a negative value among them is not reported by the checks listed
		/// there.
		/// </summary>
		[AccessColumnSource("QualifyingEarnings")]
		public virtual double? QualifyingEarnings { get; set; }

		[AccessColumnSource("QualifyingEarningsHol")]
		public virtual double? QualifyingEarningsHol { get; set; }

		[AccessColumnSource("QualifyingEarningsBelowAEThreshold")]
		public virtual double? QualifyingEarningsBelowAEThreshold { get; set; }

		[AccessColumnSource("ShPPPaid")]
		public virtual double? ShPPPaid { get; set; }

		[AccessColumnSource("ForeignTaxCreditCur")]
		public virtual double? ForeignTaxCreditCur { get; set; }

		[AccessColumnSource("ForeignTaxCreditHol")]
		public virtual double? ForeignTaxCreditHol { get; set; }

		[AccessColumnSource("AdjustedTaxPaid")]
		public virtual double? AdjustedTaxPaid { get; set; }

		/// <summary>
		/// StudentLoanPlanType is the only int? property and the only number the constructor sets
		/// to a value other than 0.
		/// </summary>
		[AccessColumnSource("StudentLoanPlanType")]
		public virtual int? StudentLoanPlanType { get; set; }

		[AccessColumnSource("TotalBiKPaymentCur")]
		public virtual double? TotalBiKPaymentCur { get; set; }

		[AccessColumnSource("TotalBiKPaymentHol")]
		public virtual double? TotalBiKPaymentHol { get; set; }

		[AccessColumnSource("TotalTaxableBiKPaymentCur")]
		public virtual double? TotalTaxableBiKPaymentCur { get; set; }

		[AccessColumnSource("TotalTaxableBiKPaymentHol")]
		public virtual double? TotalTaxableBiKPaymentHol { get; set; }

		[AccessColumnSource("TotalNiableBiKPaymentCur")]
		public virtual double? TotalNiableBiKPaymentCur { get; set; }

		[AccessColumnSource("TotalNiableBiKPaymentHol")]
		public virtual double? TotalNiableBiKPaymentHol { get; set; }

		[AccessColumnSource("DRPaymentCur")]
		public virtual double? DRPaymentCur { get; set; }

		[AccessColumnSource("DRPaymentHol")]
		public virtual double? DRPaymentHol { get; set; }

		[AccessColumnSource("DRNiablePaymentCur")]
		public virtual double? DRNiablePaymentCur { get; set; }

		[AccessColumnSource("DRNiablePaymentHol")]
		public virtual double? DRNiablePaymentHol { get; set; }

		[AccessColumnSource("SPBPPaid")]
		public virtual double? SPBPPaid { get; set; }

		/// <summary>
		/// PeriodStart, PeriodEnd and ProcessDate are non-nullable and not set by the constructor,
		/// so a new entity holds DateTime.MinValue in each until assigned, and that value is what
		/// Clone copies and GetHashCode hashes.
		/// </summary>
		[AccessColumnSource("PeriodStart")]
		public virtual DateTime PeriodStart { get; set; }

		[AccessColumnSource("PeriodEnd")]
		public virtual DateTime PeriodEnd { get; set; }

		[AccessColumnSource("ProcessDate")]
		public virtual DateTime ProcessDate { get; set; }

		[AccessColumnSource("TaxWeek")]
		public virtual short? TaxWeek { get; set; }

		[AccessColumnSource("TaxMonth")]
		public virtual short? TaxMonth { get; set; }

		[AccessColumnSource("TaxYearStart")]
		public virtual short? TaxYearStart { get; set; }

		/// <summary>
		/// PaymentMethod and PaymentPeriod are enums the constructor leaves alone, so on a new
		/// instance each holds the enum value whose underlying number is 0.
		/// </summary>
		[AccessColumnSource("PaymentMethod")]
		public virtual EmployeePaymentMethod PaymentMethod { get; set; }

		[AccessColumnSource("PaymentPeriod")]
		public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

		[AccessColumnSource("Manual8Wks")]
		public virtual bool Manual8Wks { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NIGross8Wks")]
		public virtual double? NIGross8Wks { get; set; }

		[AccessColumnSource("NLPostFlag")]
		public virtual bool NLPostFlag { get; set; }

		/// <summary>
		/// NLPostDate starts null while NLPostFlag starts false; nothing in the class keeps the
		/// flag and the date consistent with each other.
		/// </summary>
		[AccessColumnSource("NLPostDate")]
		public virtual DateTime? NLPostDate { get; set; }

		[AccessColumnSource("OnHoliday")]
		public virtual bool OnHoliday { get; set; }

		[AccessColumnSource("HolPrd")]
		public virtual short? HolidayPeriod { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolBase")]
		public virtual double? HolidayBase { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("HolPay")]
		public virtual double? HolidayPay { get; set; }

		/// <summary>
		/// StartPIWDate and EndPIWDate are separate nullable dates; Validate does not compare them,
		/// so an end before a start is not reported by these checks.
		/// </summary>
		[AccessColumnSource("StartPIWDate")]
		public virtual DateTime? StartPIWDate { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SSPWks")]
		public virtual double? SSPWeeks { get; set; }

		/// <summary>
		/// SSPBand is a short with no Range attribute, unlike SSPWeeks beside it, so only the weeks
		/// value is checked for a lower bound.
		/// </summary>
		[AccessColumnSource("SSPBand")]
		public virtual short? SSPBand { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SMPWks")]
		public virtual double? SMPWeeks { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SMPRecovd")]
		public virtual double? SMPRecovered { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SMPNICComp")]
		public virtual double? SMPNICComp { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("NICHolRecovd")]
		public virtual double? NIHolidayRecovered { get; set; }

		/// <summary>
		/// RefundFlag is a short rather than a bool and starts at 0; it has no validation entry, so
		/// any short value passes.
		/// </summary>
		[AccessColumnSource("RefundFlag")]
		public virtual short? RefundFlag { get; set; }

		/// <summary>
		/// ChequeNumber has MinimumLength 1 and a maximum of 8, matched in Validate by
		/// CheckNotEmpty and CheckMaximumLength; null passes both, and only an empty string or one
		/// longer than 8 is reported. For example "123456789" gives "This field has a maximum
		/// length of 8."
		/// </summary>
		[StringLength(8, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("ChequeNo")]
		public virtual string ChequeNumber { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerPensCur")]
		public virtual double? EmployerPensionCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerPensHol")]
		public virtual double? EmployerPensionHoliday { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeePensCur")]
		public virtual double? EmployeePensionCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployeePensHol")]
		public virtual double? EmployeePensionHoliday { get; set; }

		/// <summary>
		/// InactiveYear and Leaver are not set by the constructor and start false; neither is
		/// validated.
		/// </summary>
		[AccessColumnSource("InactiveYear")]
		public virtual bool InactiveYear { get; set; }

		[AccessColumnSource("Leaver")]
		public virtual bool Leaver { get; set; }

		/// <summary>
		/// SCONRef, NLPostReference and NLBankPostReference share a maximum length of 9, each
		/// checked by CheckMaximumLength in Validate with null and empty values passing.
		/// </summary>
		[StringLength(9, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("SCONRef")]
		public virtual string SCONRef { get; set; }

		[AccessColumnSource("EndPIWDate")]
		public virtual DateTime? EndPIWDate { get; set; }

		[AccessColumnSource("WaitDays")]
		public virtual short? WaitDays { get; set; }

		[AccessColumnSource("UpdateVersion")]
		public virtual short? UpdateVersion { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("AVCAmountCur")]
		public virtual double? AVCAmountCurrent { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("AVCAmountHol")]
		public virtual double? AVCAmountHoliday { get; set; }

		[AccessColumnSource("Status")]
		public virtual PayStatus PayStatus { get; set; }

		[AccessColumnSource("EBankPostFlag")]
		public virtual bool EBankPostFlag { get; set; }

		/// <summary>
		/// TotalHours and TotalPay both start at 0 and are checked for a lower bound of 0; the
		/// class does not derive one from the other.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalHours")]
		public virtual double? TotalHours { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("TotalPay")]
		public virtual double? TotalPay { get; set; }

		[AccessColumnSource("SelForHistReport")]
		public virtual bool SelectedForHistoricalReport { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SAPWks")]
		public virtual double? SAPWeeks { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SAPRecovd")]
		public virtual double? SAPRecovered { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SAPNICComp")]
		public virtual double? SAPNICComp { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPWks")]
		public virtual double? SPPWeeks { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPAWks")]
		public virtual double? SPPAWeeks { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPRecovd")]
		public virtual double? SPPRecovered { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPNICComp")]
		public virtual double? SPPNICComp { get; set; }

		/// <summary>
		/// FinalPayRun and the three IncludeOutstanding flags start false and have no validation
		/// entry; the class places no rule between them.
		/// </summary>
		[AccessColumnSource("FinalPayRun")]
		public virtual bool FinalPayRun { get; set; }

		[AccessColumnSource("IncludeOutstandingSxP")]
		public virtual bool IncludeOutstandingSxP { get; set; }

		[AccessColumnSource("IncludeOutstandingLoans")]
		public virtual bool IncludeOutstandingLoans { get; set; }

		[AccessColumnSource("IncludeOutstandingHolidayFund")]
		public virtual bool IncludeOutstandingHolidayFund { get; set; }

		/// <summary>
		/// The four WeeksCurrentlyDue amounts for SMP, SAP, SPP and SPPA carry a Range lower bound
		/// and a matching CheckMinimum entry, while the ShPP and SPBP counterparts further down
		/// have neither.
		/// </summary>
		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SMPWeeksCurrentlyDue")]
		public virtual double? SMPWeeksCurrentlyDue { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SAPWeeksCurrentlyDue")]
		public virtual double? SAPWeeksCurrentlyDue { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPWeeksCurrentlyDue")]
		public virtual double? SPPWeeksCurrentlyDue { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("SPPAWeeksCurrentlyDue")]
		public virtual double? SPPAWeeksCurrentlyDue { get; set; }

		[StringLength(9, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("NLPostReference")]
		public virtual string NLPostReference { get; set; }

		[AccessColumnSource("NLBankPostDate")]
		public virtual DateTime? NLBankPostDate { get; set; }

		[StringLength(9, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("NLBankPostReference")]
		public virtual string NLBankPostReference { get; set; }

		[AccessColumnSource("CsaExportPerformed")]
		public virtual bool CsaExportPerformed { get; set; }

		[AccessColumnSource("JobHolderStatus")]
		public virtual JobHolderStatus JobHolderStatus { get; set; }

		[AccessColumnSource("AutoEnrolmentStatus")]
		public virtual AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("APCAmountCur")]
		public virtual double? APCAmountCur { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("APCAmountHol")]
		public virtual double? APCAmountHol { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerAPCAmountCur")]
		public virtual double? EmployerAPCAmountCur { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("EmployerAPCAmountHol")]
		public virtual double? EmployerAPCAmountHol { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PensionableHrsCur")]
		public virtual double? PensionableHrsCur { get; set; }

		[Range(typeof(Double), "0", "", ErrorMessage = "")]
		[AccessColumnSource("PensionableHrsHol")]
		public virtual double? PensionableHrsHol { get; set; }

		/// <summary>
		/// The ShPP and SPBP weeks, recovered, NICComp and currently-due amounts have no Range
		/// attribute and no CheckMinimum entry, unlike the matching SMP, SAP and SPP amounts above;
		/// the constructor still sets each to 0.
		/// </summary>
		[AccessColumnSource("ShPPWks")]
		public virtual double? ShPPWks { get; set; }

		[AccessColumnSource("ShPPRecovd")]
		public virtual double? ShPPRecovd { get; set; }

		[AccessColumnSource("ShPPNICComp")]
		public virtual double? ShPPNICComp { get; set; }

		[AccessColumnSource("ShPPWeeksCurrentlyDue")]
		public virtual double? ShPPWeeksCurrentlyDue { get; set; }

		[AccessColumnSource("SPBPWks")]
		public virtual double? SPBPWks { get; set; }

		[AccessColumnSource("SPBPRecovd")]
		public virtual double? SPBPRecovd { get; set; }

		[AccessColumnSource("SPBPNICComp")]
		public virtual double? SPBPNICComp { get; set; }

		[AccessColumnSource("SPBPWeeksCurrentlyDue")]
		public virtual double? SPBPWeeksCurrentlyDue { get; set; }

		/// <summary>
		/// SystemDate is the last property Clone copies and GetHashCode hashes; it has no default
		/// in the constructor and no validation entry, so it starts null.
		/// </summary>
		[AccessColumnSource("SystemDate")]
		public virtual DateTime? SystemDate { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Validates the entity, returning a result for each field that breaks its rules.
		/// </summary>
		/// <param name="validationContext">Decides which fields are validated.</param>
		/// <returns>The validation failures.</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Validate is an iterator, so this test and every check below run only as the caller
			// enumerates the result, reading property values at that moment. A missing UID yields
			// a result but does not stop the method; the remaining checks still run, and that
			// result carries the null UID itself.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}

			// Each entry is a deferred call, and results come out in array order. The property
			// name strings are passed to validationContext.ShouldValidate and placed on each
			// result, so renaming a property without updating its string here leaves the check
			// keyed to the old name.
			var checks = new Func<ValidationResult>[]
			{
				() => CheckMinimum(validationContext, "TotalGross", TotalGross),
				() => CheckMinimum(validationContext, "GrossForTax", GrossForTax),
				() => CheckMinimum(validationContext, "GrossForTaxToDate", GrossForTaxToDate),
				() => CheckMinimum(validationContext, "GrossForNIC", GrossForNIC),
				() => CheckMinimum(validationContext, "FreePayToDate", FreePayToDate),
				() => CheckMinimum(validationContext, "AddPayToDate", AddPayToDate),
				() => CheckMinimum(validationContext, "AdjustTaxPayToDate", AdjustTaxPayToDate),
				() => CheckMinimum(validationContext, "PreTaxPayments", PreTaxPayments),
				() => CheckMinimum(validationContext, "PreTaxDeduction", PreTaxDeduction),
				() => CheckMinimum(validationContext, "TaxDueToDate", TaxDueToDate),
				() => CheckMinimum(validationContext, "TaxDue", TaxDue),
				() => CheckMinimum(validationContext, "KCodeRegLimit", KCodeRegLimit),
				() => CheckMinimum(validationContext, "TaxPaid", TaxPaid),
				() => CheckMinimum(validationContext, "TaxNotCollected", TaxNotCollected),
				() => CheckMinimum(validationContext, "TaxPaidToDate", TaxPaidToDate),
				() => CheckMinimum(validationContext, "PostTaxPayments", PostTaxPayments),
				() => CheckMinimum(validationContext, "PostTaxDeductions", PostTaxDeductions),
				() => CheckMinimum(validationContext, "CourtOrders", CourtOrders),
				() => CheckMinimum(validationContext, "StandardNICEarnings", StandardNICEarnings),
				() => CheckMinimum(validationContext, "EmployeeNIC", EmployeeNIC),
				() => CheckMinimum(validationContext, "EmployerNIC", EmployerNIC),
				() => CheckMinimum(validationContext, "ContractedOutNICEarnings", ContractedOutNICEarnings),
				() => CheckMinimum(validationContext, "ContractedOutNICEmployeeContributions", ContractedOutNICEmployeeContributions),
				() => CheckMinimum(validationContext, "NetEmployeesPayExcludingBF", NetEmployeesPayExcludingBF),
				() => CheckMinimum(validationContext, "CashRndBroughtForward", CashRndBroughtForward),
				() => CheckMinimum(validationContext, "NetEmployeesPayIncluddingBF", NetEmployeesPayIncluddingBF),
				() => CheckMinimum(validationContext, "CashRndCarriedForward", CashRndCarriedForward),
				() => CheckMinimum(validationContext, "EmployeesRoundedNetPay", EmployeesRoundedNetPay),
				() => CheckNotEmpty(validationContext, "TaxCode", TaxCode),
				() => CheckMaximumLength(validationContext, "TaxCode", TaxCode, 7),
				() => CheckMinimum(validationContext, "SSPPaid", SSPPaid),
				() => CheckMinimum(validationContext, "SMPPaid", SMPPaid),
				() => CheckMinimum(validationContext, "NICHolidayNotContractedOut", NICHolidayNotContractedOut),
				() => CheckMinimum(validationContext, "EmployerRebate", EmployerRebate),
				() => CheckMinimum(validationContext, "NICEarningsToLEL", NICEarningsToLEL),
				() => CheckMinimum(validationContext, "NICEarningsToPT", NICEarningsToPT),
				() => CheckMinimum(validationContext, "NICEarningsToUAP", NICEarningsToUAP),
				() => CheckMinimum(validationContext, "NICEarningsToUEL", NICEarningsToUEL),
				() => CheckMinimum(validationContext, "EmployeeRebate", EmployeeRebate),
				() => CheckMinimum(validationContext, "SLRPaymentCurrent", SLRPaymentCurrent),
				() => CheckMinimum(validationContext, "SLRPaymentHoliday", SLRPaymentHoliday),
				() => CheckMinimum(validationContext, "PGLRPaymentCurrent", PGLRPaymentCurrent),
				() => CheckMinimum(validationContext, "PGLRPaymentHoliday", PGLRPaymentHoliday),
				() => CheckMinimum(validationContext, "StdNICEarningsHoliday", StdNICEarningsHoliday),
				() => CheckMinimum(validationContext, "TaxRefundWithheld", TaxRefundWithheld),
				() => CheckMinimum(validationContext, "PaidTaxRefundWithheld", PaidTaxRefundWithheld),
				() => CheckMinimum(validationContext, "TotalAttachmentAdminCosts", TotalAttachmentAdminCosts),
				() => CheckMinimum(validationContext, "Pensionable", Pensionable),
				() => CheckMinimum(validationContext, "HolidayFundToDate", HolidayFundToDate),
				() => CheckMinimum(validationContext, "HolidayFundPaid", HolidayFundPaid),
				() => CheckMinimum(validationContext, "HolidayFundAccrued", HolidayFundAccrued),
				() => CheckMinimum(validationContext, "HolidayFundPaidHoliday", HolidayFundPaidHoliday),
				() => CheckMinimum(validationContext, "HolidayFundAccruedHoliday", HolidayFundAccruedHoliday),
				() => CheckMinimum(validationContext, "PrimaryRebate", PrimaryRebate),
				() => CheckMinimum(validationContext, "SecondaryRebate", SecondaryRebate),
				() => CheckMinimum(validationContext, "DirectorEmployeeNICCurrent", DirectorEmployeeNICCurrent),
				() => CheckMinimum(validationContext, "DirectorEmployerNICCurrent", DirectorEmployerNICCurrent),
				() => CheckMinimum(validationContext, "DirectorEmployeeRebateCurrent", DirectorEmployeeRebateCurrent),
				() => CheckMinimum(validationContext, "DirectorEmployerRebateCurrent", DirectorEmployerRebateCurrent),
				() => CheckMinimum(validationContext, "DirectorEmployeeNICPrevious1", DirectorEmployeeNICPrevious1),
				() => CheckMinimum(validationContext, "DirectorEmployerNICPrevious1", DirectorEmployerNICPrevious1),
				() => CheckMinimum(validationContext, "DirectorEmployerRebatePrevious1", DirectorEmployerRebatePrevious1),
				() => CheckMinimum(validationContext, "DirectorEmployeeRebatePrevious1", DirectorEmployeeRebatePrevious1),
				() => CheckMinimum(validationContext, "DirectorEarningsAdjustmentPrevious1", DirectorEarningsAdjustmentPrevious1),
				() => CheckMinimum(validationContext, "DirectorEmployeeNICPrevious2", DirectorEmployeeNICPrevious2),
				() => CheckMinimum(validationContext, "DirectorEmployerNICPrevious2", DirectorEmployerNICPrevious2),
				() => CheckMinimum(validationContext, "DirectorEmployerRebatePrevious2", DirectorEmployerRebatePrevious2),
				() => CheckMinimum(validationContext, "DirectorEmployeeRebatePrevious2", DirectorEmployeeRebatePrevious2),
				() => CheckMinimum(validationContext, "DirectorEarningsAdjustmentPrevious2", DirectorEarningsAdjustmentPrevious2),
				() => CheckMinimum(validationContext, "DirectorEmployeeNICPrevious3", DirectorEmployeeNICPrevious3),
				() => CheckMinimum(validationContext, "DirectorEmployerNICPrevious3", DirectorEmployerNICPrevious3),
				() => CheckMinimum(validationContext, "DirectorEmployerRebatePrevious3", DirectorEmployerRebatePrevious3),
				() => CheckMinimum(validationContext, "DirectorEmployeeRebatePrevious3", DirectorEmployeeRebatePrevious3),
				() => CheckMinimum(validationContext, "DirectorEarningsAdjustmentPrevious3", DirectorEarningsAdjustmentPrevious3),
				() => CheckMinimum(validationContext, "RndNetPaySecAcc", RndNetPaySecAcc),
				() => CheckMinimum(validationContext, "NetForGrossCurrent", NetForGrossCurrent),
				() => CheckMinimum(validationContext, "NetForGrossHoliday", NetForGrossHoliday),
				() => CheckMinimum(validationContext, "TaxCostOfNetPay", TaxCostOfNetPay),
				() => CheckMinimum(validationContext, "NICostOfNetPay", NICostOfNetPay),
				() => CheckMinimum(validationContext, "CostOfNetPay", CostOfNetPay),
				() => CheckMinimum(validationContext, "TotalLoansPaid", TotalLoansPaid),
				() => CheckMinimum(validationContext, "TotalLoansPaidHoliday", TotalLoansPaidHoliday),
				() => CheckMinimum(validationContext, "SAPPaid", SAPPaid),
				() => CheckMinimum(validationContext, "SPPPaid", SPPPaid),
				() => CheckMinimum(validationContext, "HolidayFundPaidByEmployer", HolidayFundPaidByEmployer),
				() => CheckMinimum(validationContext, "SalarySacrificeAmount", SalarySacrificeAmount),
				() => CheckMinimum(validationContext, "GrossForSalarySacrifice", GrossForSalarySacrifice),
				() => CheckMaximumLength(validationContext, "BACSHashRandomString", BACSHashRandomString, 4),
				() => CheckMaximumLength(validationContext, "BACSHash", BACSHash, 64),
				() => CheckMinimum(validationContext, "NIGross8Wks", NIGross8Wks),
				() => CheckMinimum(validationContext, "HolidayBase", HolidayBase),
				() => CheckMinimum(validationContext, "HolidayPay", HolidayPay),
				() => CheckMinimum(validationContext, "SSPWeeks", SSPWeeks),
				() => CheckMinimum(validationContext, "SMPWeeks", SMPWeeks),
				() => CheckMinimum(validationContext, "SMPRecovered", SMPRecovered),
				() => CheckMinimum(validationContext, "SMPNICComp", SMPNICComp),
				() => CheckMinimum(validationContext, "NIHolidayRecovered", NIHolidayRecovered),
				() => CheckNotEmpty(validationContext, "ChequeNumber", ChequeNumber),
				() => CheckMaximumLength(validationContext, "ChequeNumber", ChequeNumber, 8),
				() => CheckMinimum(validationContext, "EmployerPensionCurrent", EmployerPensionCurrent),
				() => CheckMinimum(validationContext, "EmployerPensionHoliday", EmployerPensionHoliday),
				() => CheckMinimum(validationContext, "EmployeePensionCurrent", EmployeePensionCurrent),
				() => CheckMinimum(validationContext, "EmployeePensionHoliday", EmployeePensionHoliday),
				() => CheckMaximumLength(validationContext, "SCONRef", SCONRef, 9),
				() => CheckMinimum(validationContext, "AVCAmountCurrent", AVCAmountCurrent),
				() => CheckMinimum(validationContext, "AVCAmountHoliday", AVCAmountHoliday),
				() => CheckMinimum(validationContext, "TotalHours", TotalHours),
				() => CheckMinimum(validationContext, "TotalPay", TotalPay),
				() => CheckMinimum(validationContext, "SAPWeeks", SAPWeeks),
				() => CheckMinimum(validationContext, "SAPRecovered", SAPRecovered),
				() => CheckMinimum(validationContext, "SAPNICComp", SAPNICComp),
				() => CheckMinimum(validationContext, "SPPWeeks", SPPWeeks),
				() => CheckMinimum(validationContext, "SPPAWeeks", SPPAWeeks),
				() => CheckMinimum(validationContext, "SPPRecovered", SPPRecovered),
				() => CheckMinimum(validationContext, "SPPNICComp", SPPNICComp),
				() => CheckMinimum(validationContext, "SMPWeeksCurrentlyDue", SMPWeeksCurrentlyDue),
				() => CheckMinimum(validationContext, "SAPWeeksCurrentlyDue", SAPWeeksCurrentlyDue),
				() => CheckMinimum(validationContext, "SPPWeeksCurrentlyDue", SPPWeeksCurrentlyDue),
				() => CheckMinimum(validationContext, "SPPAWeeksCurrentlyDue", SPPAWeeksCurrentlyDue),
				() => CheckMaximumLength(validationContext, "NLPostReference", NLPostReference, 9),
				() => CheckMaximumLength(validationContext, "NLBankPostReference", NLBankPostReference, 9),
				() => CheckMinimum(validationContext, "APCAmountCur", APCAmountCur),
				() => CheckMinimum(validationContext, "APCAmountHol", APCAmountHol),
				() => CheckMinimum(validationContext, "EmployerAPCAmountCur", EmployerAPCAmountCur),
				() => CheckMinimum(validationContext, "EmployerAPCAmountHol", EmployerAPCAmountHol),
				() => CheckMinimum(validationContext, "PensionableHrsCur", PensionableHrsCur),
				() => CheckMinimum(validationContext, "PensionableHrsHol", PensionableHrsHol)
			};

			// Each check returns null when the value passes or the context skips it, so only
			// failures are yielded; for instance a TotalGross of -5 yields one result for
			// TotalGross, and enumeration then goes on to GrossForTax.
			foreach (var check in checks)
			{
				var result = check();
				if (result != null)
				{
					yield return result;
				}
			}

			// After the listed checks, whatever EntityValidator.Validate produces for this entity
			// and the same context is yielded unchanged, so callers receive both sets of results
			// in one sequence.
			foreach (var result in EntityValidator.Validate<UpdateHistoryEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		/// <summary>
		/// Returns a deep copy of the entity. The clone is a different instance to the one being cloned.
		/// </summary>
		/// <remarks>
		/// Noting that we are using variable instantiation, the default values set in the constructor need to be repeated for cloning.
		/// </remarks>
		/// <returns>The cloned object.</returns>
		public virtual object Clone()
		{
			// The object initializer runs the constructor first, so each default set there is
			// overwritten by the source value for every listed property. UID, Parent and
			// AccessLevel are not listed, so the clone keeps the fresh identifier from its own
			// field initializer and a null AccessLevel. Strings and nullable values are copied by
			// assignment, and since strings are immutable the shared instances leave no mutable
			// state in common.
			var clone = new UpdateHistoryEntity
			{
				TotalGross = TotalGross,
				GrossForTax = GrossForTax,
				GrossForTaxToDate = GrossForTaxToDate,
				GrossForNIC = GrossForNIC,
				FreePayToDate = FreePayToDate,
				AddPayToDate = AddPayToDate,
				AdjustTaxPayToDate = AdjustTaxPayToDate,
				PreTaxPayments = PreTaxPayments,
				PreTaxDeduction = PreTaxDeduction,
				TaxDueToDate = TaxDueToDate,
				TaxDue = TaxDue,
				KCodeRegLimit = KCodeRegLimit,
				TaxPaid = TaxPaid,
				TaxNotCollected = TaxNotCollected,
				TaxPaidToDate = TaxPaidToDate,
				PostTaxPayments = PostTaxPayments,
				PostTaxDeductions = PostTaxDeductions,
				CourtOrders = CourtOrders,
				StandardNICEarnings = StandardNICEarnings,
				EmployeeNIC = EmployeeNIC,
				EmployerNIC = EmployerNIC,
				ContractedOutNICEarnings = ContractedOutNICEarnings,
				ContractedOutNICEmployeeContributions = ContractedOutNICEmployeeContributions,
				NetEmployeesPayExcludingBF = NetEmployeesPayExcludingBF,
				CashRndBroughtForward = CashRndBroughtForward,
				NetEmployeesPayIncluddingBF = NetEmployeesPayIncluddingBF,
				CashRndCarriedForward = CashRndCarriedForward,
				EmployeesRoundedNetPay = EmployeesRoundedNetPay,
				TaxCode = TaxCode,
				Wk1BasisFlag = Wk1BasisFlag,
				SSPPaid = SSPPaid,
				SMPPaid = SMPPaid,
				NICategory = NICategory,
				ContractedOutFlag = ContractedOutFlag,
				NICHolidayNotContractedOut = NICHolidayNotContractedOut,
				EmployerRebate = EmployerRebate,
				NICEarningsToLEL = NICEarningsToLEL,
				NICEarningsToPT = NICEarningsToPT,
				NICEarningsToUAP = NICEarningsToUAP,
				NICEarningsToUEL = NICEarningsToUEL,
				EmployeeRebate = EmployeeRebate,
				SLRPaymentCurrent = SLRPaymentCurrent,
				SLRPaymentHoliday = SLRPaymentHoliday,
				PGLRPaymentCurrent = PGLRPaymentCurrent,
				PGLRPaymentHoliday = PGLRPaymentHoliday,
				StdNICEarningsHoliday = StdNICEarningsHoliday,
				TaxRefundWithheld = TaxRefundWithheld,
				PaidTaxRefundWithheld = PaidTaxRefundWithheld,
				DirectorStatus = DirectorStatus,
				TotalAttachmentAdminCosts = TotalAttachmentAdminCosts,
				Pensionable = Pensionable,
				HolidayFundToDate = HolidayFundToDate,
				HolidayFundPaid = HolidayFundPaid,
				HolidayFundAccrued = HolidayFundAccrued,
				HolidayFundPaidHoliday = HolidayFundPaidHoliday,
				HolidayFundAccruedHoliday = HolidayFundAccruedHoliday,
				PrimaryRebate = PrimaryRebate,
				SecondaryRebate = SecondaryRebate,
				DirectorEmployeeNICCurrent = DirectorEmployeeNICCurrent,
				DirectorEmployerNICCurrent = DirectorEmployerNICCurrent,
				DirectorEmployeeRebateCurrent = DirectorEmployeeRebateCurrent,
				DirectorEmployerRebateCurrent = DirectorEmployerRebateCurrent,
				DirectorNICategoryPrevious1 = DirectorNICategoryPrevious1,
				DirectorNICContractedOutPrevious1 = DirectorNICContractedOutPrevious1,
				DirectorEmployeeNICPrevious1 = DirectorEmployeeNICPrevious1,
				DirectorEmployerNICPrevious1 = DirectorEmployerNICPrevious1,
				DirectorEmployerRebatePrevious1 = DirectorEmployerRebatePrevious1,
				DirectorEmployeeRebatePrevious1 = DirectorEmployeeRebatePrevious1,
				DirectorEarningsAdjustmentPrevious1 = DirectorEarningsAdjustmentPrevious1,
				DirectorNICategoryPrevious2 = DirectorNICategoryPrevious2,
				DirectorNICContractedOutPrevious2 = DirectorNICContractedOutPrevious2,
				DirectorEmployeeNICPrevious2 = DirectorEmployeeNICPrevious2,
				DirectorEmployerNICPrevious2 = DirectorEmployerNICPrevious2,
				DirectorEmployerRebatePrevious2 = DirectorEmployerRebatePrevious2,
				DirectorEmployeeRebatePrevious2 = DirectorEmployeeRebatePrevious2,
				DirectorEarningsAdjustmentPrevious2 = DirectorEarningsAdjustmentPrevious2,
				DirectorNICategoryPrevious3 = DirectorNICategoryPrevious3,
				DirectorNICContractedOutPrevious3 = DirectorNICContractedOutPrevious3,
				DirectorEmployeeNICPrevious3 = DirectorEmployeeNICPrevious3,
				DirectorEmployerNICPrevious3 = DirectorEmployerNICPrevious3,
				DirectorEmployerRebatePrevious3 = DirectorEmployerRebatePrevious3,
				DirectorEmployeeRebatePrevious3 = DirectorEmployeeRebatePrevious3,
				DirectorEarningsAdjustmentPrevious3 = DirectorEarningsAdjustmentPrevious3,
				RndNetPaySecAcc = RndNetPaySecAcc,
				ManualNI = ManualNI,
				NetForGrossCurrent = NetForGrossCurrent,
				NetForGrossHoliday = NetForGrossHoliday,
				PayByNet = PayByNet,
				TaxCostOfNetPay = TaxCostOfNetPay,
				NICostOfNetPay = NICostOfNetPay,
				CostOfNetPay = CostOfNetPay,
				TotalLoansPaid = TotalLoansPaid,
				TotalLoansPaidHoliday = TotalLoansPaidHoliday,
				SAPPaid = SAPPaid,
				SPPPaid = SPPPaid,
				HolidayFundPaidByEmployer = HolidayFundPaidByEmployer,
				SalarySacrificeAmount = SalarySacrificeAmount,
				GrossForSalarySacrifice = GrossForSalarySacrifice,
				BACSHashRandomString = BACSHashRandomString,
				BACSHash = BACSHash,
				QualifyingEarnings = QualifyingEarnings,
				QualifyingEarningsHol = QualifyingEarningsHol,
				QualifyingEarningsBelowAEThreshold = QualifyingEarningsBelowAEThreshold,
				ShPPPaid = ShPPPaid,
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
				DRNiablePaymentCur = DRNiablePaymentCur,
				DRNiablePaymentHol = DRNiablePaymentHol,
				SPBPPaid = SPBPPaid,
				PeriodStart = PeriodStart,
				PeriodEnd = PeriodEnd,
				ProcessDate = ProcessDate,
				TaxWeek = TaxWeek,
				TaxMonth = TaxMonth,
				TaxYearStart = TaxYearStart,
				PaymentMethod = PaymentMethod,
				PaymentPeriod = PaymentPeriod,
				Manual8Wks = Manual8Wks,
				NIGross8Wks = NIGross8Wks,
				NLPostFlag = NLPostFlag,
				NLPostDate = NLPostDate,
				OnHoliday = OnHoliday,
				HolidayPeriod = HolidayPeriod,
				HolidayBase = HolidayBase,
				HolidayPay = HolidayPay,
				StartPIWDate = StartPIWDate,
				SSPWeeks = SSPWeeks,
				SSPBand = SSPBand,
				SMPWeeks = SMPWeeks,
				SMPRecovered = SMPRecovered,
				SMPNICComp = SMPNICComp,
				NIHolidayRecovered = NIHolidayRecovered,
				RefundFlag = RefundFlag,
				ChequeNumber = ChequeNumber,
				EmployerPensionCurrent = EmployerPensionCurrent,
				EmployerPensionHoliday = EmployerPensionHoliday,
				EmployeePensionCurrent = EmployeePensionCurrent,
				EmployeePensionHoliday = EmployeePensionHoliday,
				InactiveYear = InactiveYear,
				Leaver = Leaver,
				SCONRef = SCONRef,
				EndPIWDate = EndPIWDate,
				WaitDays = WaitDays,
				UpdateVersion = UpdateVersion,
				AVCAmountCurrent = AVCAmountCurrent,
				AVCAmountHoliday = AVCAmountHoliday,
				PayStatus = PayStatus,
				EBankPostFlag = EBankPostFlag,
				TotalHours = TotalHours,
				TotalPay = TotalPay,
				SelectedForHistoricalReport = SelectedForHistoricalReport,
				SAPWeeks = SAPWeeks,
				SAPRecovered = SAPRecovered,
				SAPNICComp = SAPNICComp,
				SPPWeeks = SPPWeeks,
				SPPAWeeks = SPPAWeeks,
				SPPRecovered = SPPRecovered,
				SPPNICComp = SPPNICComp,
				FinalPayRun = FinalPayRun,
				IncludeOutstandingSxP = IncludeOutstandingSxP,
				IncludeOutstandingLoans = IncludeOutstandingLoans,
				IncludeOutstandingHolidayFund = IncludeOutstandingHolidayFund,
				SMPWeeksCurrentlyDue = SMPWeeksCurrentlyDue,
				SAPWeeksCurrentlyDue = SAPWeeksCurrentlyDue,
				SPPWeeksCurrentlyDue = SPPWeeksCurrentlyDue,
				SPPAWeeksCurrentlyDue = SPPAWeeksCurrentlyDue,
				NLPostReference = NLPostReference,
				NLBankPostDate = NLBankPostDate,
				NLBankPostReference = NLBankPostReference,
				CsaExportPerformed = CsaExportPerformed,
				JobHolderStatus = JobHolderStatus,
				AutoEnrolmentStatus = AutoEnrolmentStatus,
				APCAmountCur = APCAmountCur,
				APCAmountHol = APCAmountHol,
				EmployerAPCAmountCur = EmployerAPCAmountCur,
				EmployerAPCAmountHol = EmployerAPCAmountHol,
				PensionableHrsCur = PensionableHrsCur,
				PensionableHrsHol = PensionableHrsHol,
				ShPPWks = ShPPWks,
				ShPPRecovd = ShPPRecovd,
				ShPPNICComp = ShPPNICComp,
				ShPPWeeksCurrentlyDue = ShPPWeeksCurrentlyDue,
				SPBPWks = SPBPWks,
				SPBPRecovd = SPBPRecovd,
				SPBPNICComp = SPBPNICComp,
				SPBPWeeksCurrentlyDue = SPBPWeeksCurrentlyDue,
				SystemDate = SystemDate
			};

			// HolidaySchemeReference is an object reference, so Entity.NestedClone receives the
			// clone's current value, which is still null because neither the constructor nor the
			// initializer sets it, along with the source value and true; the clone keeps whatever
			// that call returns.
			clone.HolidaySchemeReference = Entity.NestedClone<IIdentifier>(clone.HolidaySchemeReference, HolidaySchemeReference, true);

			// Returned as object to meet ICloneable, so callers cast the result back to
			// UpdateHistoryEntity.
			return clone;
		}

		/// <summary>
		/// Returns a unique identifier for the domain entity.
		/// </summary>
		/// <returns>A unique identifier for the domain entity.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2303:Do not hardcode locale-specific strings as parameters", Justification = "Locale specific strings are not part of this operation.")]
		public override int GetHashCode()
		{
			// The hash starts at 37 and is passed by reference through Entity.Hash once per
			// property, so the final value is whatever the last call leaves. UID, Parent and
			// AccessLevel are not hashed, so two records with equal values but different
			// identifiers can hash alike. Every hashed property is mutable, so an instance used as
			// a dictionary or set key must not be changed while stored.
			int valueHash = 37;

			// The calls follow the class's property order; a property added to the class but not
			// added to this list is ignored by the hash.
			Entity.Hash(ref valueHash, TotalGross);
			Entity.Hash(ref valueHash, GrossForTax);
			Entity.Hash(ref valueHash, GrossForTaxToDate);
			Entity.Hash(ref valueHash, GrossForNIC);
			Entity.Hash(ref valueHash, FreePayToDate);
			Entity.Hash(ref valueHash, AddPayToDate);
			Entity.Hash(ref valueHash, AdjustTaxPayToDate);
			Entity.Hash(ref valueHash, PreTaxPayments);
			Entity.Hash(ref valueHash, PreTaxDeduction);
			Entity.Hash(ref valueHash, TaxDueToDate);
			Entity.Hash(ref valueHash, TaxDue);
			Entity.Hash(ref valueHash, KCodeRegLimit);
			Entity.Hash(ref valueHash, TaxPaid);
			Entity.Hash(ref valueHash, TaxNotCollected);
			Entity.Hash(ref valueHash, TaxPaidToDate);
			Entity.Hash(ref valueHash, PostTaxPayments);
			Entity.Hash(ref valueHash, PostTaxDeductions);
			Entity.Hash(ref valueHash, CourtOrders);
			Entity.Hash(ref valueHash, StandardNICEarnings);
			Entity.Hash(ref valueHash, EmployeeNIC);
			Entity.Hash(ref valueHash, EmployerNIC);
			Entity.Hash(ref valueHash, ContractedOutNICEarnings);
			Entity.Hash(ref valueHash, ContractedOutNICEmployeeContributions);
			Entity.Hash(ref valueHash, NetEmployeesPayExcludingBF);
			Entity.Hash(ref valueHash, CashRndBroughtForward);
			Entity.Hash(ref valueHash, NetEmployeesPayIncluddingBF);
			Entity.Hash(ref valueHash, CashRndCarriedForward);
			Entity.Hash(ref valueHash, EmployeesRoundedNetPay);
			Entity.Hash(ref valueHash, TaxCode);
			Entity.Hash(ref valueHash, Wk1BasisFlag);
			Entity.Hash(ref valueHash, SSPPaid);
			Entity.Hash(ref valueHash, SMPPaid);
			Entity.Hash(ref valueHash, NICategory);
			Entity.Hash(ref valueHash, ContractedOutFlag);
			Entity.Hash(ref valueHash, NICHolidayNotContractedOut);
			Entity.Hash(ref valueHash, EmployerRebate);
			Entity.Hash(ref valueHash, NICEarningsToLEL);
			Entity.Hash(ref valueHash, NICEarningsToPT);
			Entity.Hash(ref valueHash, NICEarningsToUAP);
			Entity.Hash(ref valueHash, NICEarningsToUEL);
			Entity.Hash(ref valueHash, EmployeeRebate);
			Entity.Hash(ref valueHash, SLRPaymentCurrent);
			Entity.Hash(ref valueHash, SLRPaymentHoliday);
			Entity.Hash(ref valueHash, PGLRPaymentCurrent);
			Entity.Hash(ref valueHash, PGLRPaymentHoliday);
			Entity.Hash(ref valueHash, StdNICEarningsHoliday);
			Entity.Hash(ref valueHash, TaxRefundWithheld);
			Entity.Hash(ref valueHash, PaidTaxRefundWithheld);
			Entity.Hash(ref valueHash, DirectorStatus);
			Entity.Hash(ref valueHash, TotalAttachmentAdminCosts);
			Entity.Hash(ref valueHash, Pensionable);
			Entity.Hash(ref valueHash, HolidayFundToDate);
			Entity.Hash(ref valueHash, HolidayFundPaid);
			Entity.Hash(ref valueHash, HolidayFundAccrued);
			// HolidaySchemeReference is handed over as the IIdentifier object it holds, in
			// contrast to the value-typed and string properties around it.
			Entity.Hash(ref valueHash, HolidaySchemeReference);
			Entity.Hash(ref valueHash, HolidayFundPaidHoliday);
			Entity.Hash(ref valueHash, HolidayFundAccruedHoliday);
			Entity.Hash(ref valueHash, PrimaryRebate);
			Entity.Hash(ref valueHash, SecondaryRebate);
			Entity.Hash(ref valueHash, DirectorEmployeeNICCurrent);
			Entity.Hash(ref valueHash, DirectorEmployerNICCurrent);
			Entity.Hash(ref valueHash, DirectorEmployeeRebateCurrent);
			Entity.Hash(ref valueHash, DirectorEmployerRebateCurrent);
			Entity.Hash(ref valueHash, DirectorNICategoryPrevious1);
			Entity.Hash(ref valueHash, DirectorNICContractedOutPrevious1);
			Entity.Hash(ref valueHash, DirectorEmployeeNICPrevious1);
			Entity.Hash(ref valueHash, DirectorEmployerNICPrevious1);
			Entity.Hash(ref valueHash, DirectorEmployerRebatePrevious1);
			Entity.Hash(ref valueHash, DirectorEmployeeRebatePrevious1);
			Entity.Hash(ref valueHash, DirectorEarningsAdjustmentPrevious1);
			Entity.Hash(ref valueHash, DirectorNICategoryPrevious2);
			Entity.Hash(ref valueHash, DirectorNICContractedOutPrevious2);
			Entity.Hash(ref valueHash, DirectorEmployeeNICPrevious2);
			Entity.Hash(ref valueHash, DirectorEmployerNICPrevious2);
			Entity.Hash(ref valueHash, DirectorEmployerRebatePrevious2);
			Entity.Hash(ref valueHash, DirectorEmployeeRebatePrevious2);
			Entity.Hash(ref valueHash, DirectorEarningsAdjustmentPrevious2);
			Entity.Hash(ref valueHash, DirectorNICategoryPrevious3);
			Entity.Hash(ref valueHash, DirectorNICContractedOutPrevious3);
			Entity.Hash(ref valueHash, DirectorEmployeeNICPrevious3);
			Entity.Hash(ref valueHash, DirectorEmployerNICPrevious3);
			Entity.Hash(ref valueHash, DirectorEmployerRebatePrevious3);
			Entity.Hash(ref valueHash, DirectorEmployeeRebatePrevious3);
			Entity.Hash(ref valueHash, DirectorEarningsAdjustmentPrevious3);
			Entity.Hash(ref valueHash, RndNetPaySecAcc);
			Entity.Hash(ref valueHash, ManualNI);
			Entity.Hash(ref valueHash, NetForGrossCurrent);
			Entity.Hash(ref valueHash, NetForGrossHoliday);
			Entity.Hash(ref valueHash, PayByNet);
			Entity.Hash(ref valueHash, TaxCostOfNetPay);
			Entity.Hash(ref valueHash, NICostOfNetPay);
			Entity.Hash(ref valueHash, CostOfNetPay);
			Entity.Hash(ref valueHash, TotalLoansPaid);
			Entity.Hash(ref valueHash, TotalLoansPaidHoliday);
			Entity.Hash(ref valueHash, SAPPaid);
			Entity.Hash(ref valueHash, SPPPaid);
			Entity.Hash(ref valueHash, HolidayFundPaidByEmployer);
			Entity.Hash(ref valueHash, SalarySacrificeAmount);
			Entity.Hash(ref valueHash, GrossForSalarySacrifice);
			Entity.Hash(ref valueHash, BACSHashRandomString);
			Entity.Hash(ref valueHash, BACSHash);
			Entity.Hash(ref valueHash, QualifyingEarnings);
			Entity.Hash(ref valueHash, QualifyingEarningsHol);
			Entity.Hash(ref valueHash, QualifyingEarningsBelowAEThreshold);
			Entity.Hash(ref valueHash, ShPPPaid);
			Entity.Hash(ref valueHash, ForeignTaxCreditCur);
			Entity.Hash(ref valueHash, ForeignTaxCreditHol);
			Entity.Hash(ref valueHash, AdjustedTaxPaid);
			Entity.Hash(ref valueHash, StudentLoanPlanType);
			Entity.Hash(ref valueHash, TotalBiKPaymentCur);
			Entity.Hash(ref valueHash, TotalBiKPaymentHol);
			Entity.Hash(ref valueHash, TotalTaxableBiKPaymentCur);
			Entity.Hash(ref valueHash, TotalTaxableBiKPaymentHol);
			Entity.Hash(ref valueHash, TotalNiableBiKPaymentCur);
			Entity.Hash(ref valueHash, TotalNiableBiKPaymentHol);
			Entity.Hash(ref valueHash, DRPaymentCur);
			Entity.Hash(ref valueHash, DRPaymentHol);
			Entity.Hash(ref valueHash, DRNiablePaymentCur);
			Entity.Hash(ref valueHash, DRNiablePaymentHol);
			Entity.Hash(ref valueHash, SPBPPaid);
			// PeriodStart, PeriodEnd and ProcessDate are non-nullable, so a fresh entity passes
			// DateTime.MinValue for each of them here.
			Entity.Hash(ref valueHash, PeriodStart);
			Entity.Hash(ref valueHash, PeriodEnd);
			Entity.Hash(ref valueHash, ProcessDate);
			Entity.Hash(ref valueHash, TaxWeek);
			Entity.Hash(ref valueHash, TaxMonth);
			Entity.Hash(ref valueHash, TaxYearStart);
			Entity.Hash(ref valueHash, PaymentMethod);
			Entity.Hash(ref valueHash, PaymentPeriod);
			Entity.Hash(ref valueHash, Manual8Wks);
			Entity.Hash(ref valueHash, NIGross8Wks);
			Entity.Hash(ref valueHash, NLPostFlag);
			Entity.Hash(ref valueHash, NLPostDate);
			Entity.Hash(ref valueHash, OnHoliday);
			Entity.Hash(ref valueHash, HolidayPeriod);
			Entity.Hash(ref valueHash, HolidayBase);
			Entity.Hash(ref valueHash, HolidayPay);
			Entity.Hash(ref valueHash, StartPIWDate);
			Entity.Hash(ref valueHash, SSPWeeks);
			Entity.Hash(ref valueHash, SSPBand);
			Entity.Hash(ref valueHash, SMPWeeks);
			Entity.Hash(ref valueHash, SMPRecovered);
			Entity.Hash(ref valueHash, SMPNICComp);
			Entity.Hash(ref valueHash, NIHolidayRecovered);
			Entity.Hash(ref valueHash, RefundFlag);
			Entity.Hash(ref valueHash, ChequeNumber);
			Entity.Hash(ref valueHash, EmployerPensionCurrent);
			Entity.Hash(ref valueHash, EmployerPensionHoliday);
			Entity.Hash(ref valueHash, EmployeePensionCurrent);
			Entity.Hash(ref valueHash, EmployeePensionHoliday);
			Entity.Hash(ref valueHash, InactiveYear);
			Entity.Hash(ref valueHash, Leaver);
			Entity.Hash(ref valueHash, SCONRef);
			Entity.Hash(ref valueHash, EndPIWDate);
			Entity.Hash(ref valueHash, WaitDays);
			Entity.Hash(ref valueHash, UpdateVersion);
			Entity.Hash(ref valueHash, AVCAmountCurrent);
			Entity.Hash(ref valueHash, AVCAmountHoliday);
			Entity.Hash(ref valueHash, PayStatus);
			Entity.Hash(ref valueHash, EBankPostFlag);
			Entity.Hash(ref valueHash, TotalHours);
			Entity.Hash(ref valueHash, TotalPay);
			Entity.Hash(ref valueHash, SelectedForHistoricalReport);
			Entity.Hash(ref valueHash, SAPWeeks);
			Entity.Hash(ref valueHash, SAPRecovered);
			Entity.Hash(ref valueHash, SAPNICComp);
			Entity.Hash(ref valueHash, SPPWeeks);
			Entity.Hash(ref valueHash, SPPAWeeks);
			Entity.Hash(ref valueHash, SPPRecovered);
			Entity.Hash(ref valueHash, SPPNICComp);
			Entity.Hash(ref valueHash, FinalPayRun);
			Entity.Hash(ref valueHash, IncludeOutstandingSxP);
			Entity.Hash(ref valueHash, IncludeOutstandingLoans);
			Entity.Hash(ref valueHash, IncludeOutstandingHolidayFund);
			Entity.Hash(ref valueHash, SMPWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, SAPWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, SPPWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, SPPAWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, NLPostReference);
			Entity.Hash(ref valueHash, NLBankPostDate);
			Entity.Hash(ref valueHash, NLBankPostReference);
			Entity.Hash(ref valueHash, CsaExportPerformed);
			Entity.Hash(ref valueHash, JobHolderStatus);
			Entity.Hash(ref valueHash, AutoEnrolmentStatus);
			Entity.Hash(ref valueHash, APCAmountCur);
			Entity.Hash(ref valueHash, APCAmountHol);
			Entity.Hash(ref valueHash, EmployerAPCAmountCur);
			Entity.Hash(ref valueHash, EmployerAPCAmountHol);
			Entity.Hash(ref valueHash, PensionableHrsCur);
			Entity.Hash(ref valueHash, PensionableHrsHol);
			Entity.Hash(ref valueHash, ShPPWks);
			Entity.Hash(ref valueHash, ShPPRecovd);
			Entity.Hash(ref valueHash, ShPPNICComp);
			Entity.Hash(ref valueHash, ShPPWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, SPBPWks);
			Entity.Hash(ref valueHash, SPBPRecovd);
			Entity.Hash(ref valueHash, SPBPNICComp);
			Entity.Hash(ref valueHash, SPBPWeeksCurrentlyDue);
			Entity.Hash(ref valueHash, SystemDate);

			return valueHash;
		}

		/// <summary>
		/// Returns a failure only when the context asks for this property, the value is present and
		/// it is below zero; null or exactly 0 returns null. For example -0.01 on SSPPaid gives
		/// "This field has a minimum value of 0." with SSPPaid as the property name and the current
		/// UID and Parent attached.
		/// </summary>
		private ValidationResult CheckMinimum(IEntityValidationContext validationContext, string propertyName, double? value)
		{
			// ShouldValidate is asked first, so a property the context excludes is not examined;
			// the HasValue test guards the Value read, which would throw InvalidOperationException
			// on null.
			if (validationContext.ShouldValidate(propertyName) && value.HasValue && value.Value < 0d)
			{
				// The minimum in the message is formatted from the literal 0, so it does not
				// follow a change to the comparison above; the two must be changed together.
				return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), propertyName, UID, Parent);
			}

			return null;
		}

		/// <summary>
		/// Reports only the empty string: null passes, so a property left null, such as TaxCode on
		/// a fresh entity, produces no result here.
		/// </summary>
		private ValidationResult CheckNotEmpty(IEntityValidationContext validationContext, string propertyName, string value)
		{
			// A whitespace-only string such as " " is not equal to string.Empty and passes this
			// check.
			if (validationContext.ShouldValidate(propertyName) && value != null && value == string.Empty)
			{
				return new ValidationResult("This field cannot be empty.", propertyName, UID, Parent);
			}

			return null;
		}

		/// <summary>
		/// Compares value.Length, counted in UTF-16 code units, against maximumLength, skipping
		/// null and empty values. For example TaxCode "ABCDEFGH" has length 8 against a maximum of
		/// 7, giving "This field has a maximum length of 7."
		/// </summary>
		private ValidationResult CheckMaximumLength(IEntityValidationContext validationContext, string propertyName, string value, int maximumLength)
		{
			if (validationContext.ShouldValidate(propertyName) && !string.IsNullOrEmpty(value) && value.Length > maximumLength)
			{
				// The message takes its number from maximumLength, so it always states the limit
				// this call applied.
				return new ValidationResult(string.Format("This field has a maximum length of {0}.", maximumLength), propertyName, UID, Parent);
			}

			return null;
		}
		#endregion
	}
}
