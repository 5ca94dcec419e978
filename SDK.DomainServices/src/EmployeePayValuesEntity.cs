using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary>
	/// Maps the entity to the table source named here; each property's AccessColumnSource names its
	/// column.
	/// </summary>
	[AccessTableSource("sgtbl_EmployeePayValues sgtbl_EmployeePayValues2")]
	[MetadataType(typeof(EmployeePayValuesEntityMetadata))]
	public class EmployeePayValuesEntity : IDomainEntity, ICloneable, IDomainEntityAccessLevel
	{
		#region UID and Parent properties

		/// <summary>
		/// Created eagerly so that UID and Parent are usable on a new entity without being assigned
		/// first.
		/// </summary>
		private EmployeePayValuesIdentifier uid = new EmployeePayValuesIdentifier();

		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The setter casts directly, so assigning any IIdentifier that is not an
			// EmployeePayValuesIdentifier throws InvalidCastException. Null is accepted and is
			// later reported by Validate.
			set { uid = (EmployeePayValuesIdentifier)value; }
		}

		/// <summary>
		/// A single parent instance is reused; the Parent getter refreshes its reference on every
		/// read rather than allocating a new one.
		/// </summary>
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		public virtual IParentIdentifier Parent
		{
			get
			{
				if (uid != null)
				{
					// Reading Parent copies the reference held in the UID into the parent
					// identifier, so the parent always reports the same reference as the UID. If
					// the UID has been set to null, the last parent reference is returned
					// unchanged.
					parent.Reference = uid.Reference;
				}

				return this.parent;
			}
			set
			{
				// Assigning Parent after UID was set to null gives the entity a fresh identifier,
				// so the reference always has somewhere to live.
				if (this.uid == null)
				{
					this.uid = new EmployeePayValuesIdentifier();
				}

				// The parent's reference is stored only in the UID; a null parent stores 0. Any
				// other non-null value must be an EmployeeIdentifier: the "as" cast yields null
				// for other types, and reading Reference then throws.
				this.uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
			}
		}

		/// <summary>
		/// Gets an indicator value whether this entity has a parent or not
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
				// Always true: every pay-values record belongs to an employee.
				return true;
			}
		}

		/// <summary>
		/// Gets the type for the entities identifier
		/// </summary>
		public virtual Type IdentityType
		{
			get
			{
				// Must match the concrete type the UID setter casts to.
				return typeof(EmployeePayValuesIdentifier);
			}
		}

		/// <summary>
		/// Gets the type for the entities parent identifier
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get
			{
				// Must match the type the Parent setter expects when it reads the reference.
				return typeof(EmployeeIdentifier);
			}
		}
		#endregion

		#region Validation

		/// <summary>
		/// Results are produced lazily through yield, so nothing is checked until the caller
		/// enumerates them. The hand-written rules come before the attribute checks, and each field
		/// rule runs only when the context asks for that field.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Validate entity rules first
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			
			// Null and empty are treated differently here: a null TaxCode passes, but an empty
			// string fails. The StringLength attribute (1 to 7) also checks it when the attributes
			// are validated below, so an empty code can give two results.
			if (validationContext.ShouldValidate("TaxCode") && this.TaxCode != null && this.TaxCode == string.Empty)
				yield return new ValidationResult("This field cannot be empty.", "TaxCode", UID, Parent);
			// Checked only when the code is non-empty, so this never reports on the same value as
			// the empty check above. For example, "1257LW1X" (8 characters) fails here, while
			// "1257L" passes.
			if (validationContext.ShouldValidate("TaxCode") && !string.IsNullOrEmpty(this.TaxCode) && this.TaxCode.Length > 7)
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 7), "TaxCode", UID, Parent);
			// Same rule as TaxCode: a null ChequeNo is allowed, but an empty one is rejected.
			if (validationContext.ShouldValidate("ChequeNo") && this.ChequeNo != null && this.ChequeNo == string.Empty)
				yield return new ValidationResult("This field cannot be empty.", "ChequeNo", UID, Parent);
			// The limit of 8 here must stay in step with the StringLength(8) attribute on
			// ChequeNo, or the two checks will disagree.
			if (validationContext.ShouldValidate("ChequeNo") && !string.IsNullOrEmpty(this.ChequeNo) && this.ChequeNo.Length > 8)
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 8), "ChequeNo", UID, Parent);

			// Then validate attributes
			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		#endregion

		#region Construction

		/// <summary>
		/// Nullable money, week and count fields start at zero rather than null, so arithmetic on a
		/// new record does not have to deal with missing values. Dates, TaxCode, ChequeNo, NICat
		/// and AccessLevel are not set here and keep their type defaults.
		/// </summary>
		public EmployeePayValuesEntity()
		{
			this.TotalGross = ((Double? )0);
			this.GrossForTax = ((Double? )0);
			this.GrossForTaxTD = ((Double? )0);
			this.GrossForNIC = ((Double? )0);
			this.FreePayTD = ((Double? )0);
			this.AddPayTD = ((Double? )0);
			this.AdjustTaxPayTD = ((Double? )0);
			this.PreTaxPay = ((Double? )0);
			this.PreTaxDed = ((Double? )0);
			this.TaxDueTD = ((Double? )0);
			this.TaxDue = ((Double? )0);
			this.KCodeRegLimit = ((Double? )0);
			this.TaxPaid = ((Double? )0);
			this.TaxNotCol = ((Double? )0);
			this.TaxPaidTD = ((Double? )0);
			this.PstTaxPay = ((Double? )0);
			this.PstTaxDed = ((Double? )0);
			this.CourtOrders = ((Double? )0);
			this.StdNICEarns = ((Double? )0);
			this.EmployeeNIC = ((Double? )0);
			this.EmployerNIC = ((Double? )0);
			this.ConOutNICEarns = ((Double? )0);
			this.ConOutNICEmployee = ((Double? )0);
			this.NetPay1 = ((Double? )0);
			this.CashRndBF = ((Double? )0);
			this.NetPay2 = ((Double? )0);
			this.CashRndCF = ((Double? )0);
			this.RndNetPay = ((Double? )0);
			this.Wk1BasisFlag = false;
			this.SSPPaid = ((Double? )0);
			this.SMPPaid = ((Double? )0);
			this.ConOutFlag = false;
			this.StdNICEarnsHol = ((Double? )0);
			this.NICEarnsToLEL = ((Double? )0);
			this.NICEarnsToET = ((Double? )0);
			this.NICEarnsToEeET = ((Double? )0);
			this.NICEarnsToErET = ((Double? )0);
			this.NICEarnsToUEL = ((Double? )0);
			this.NICEarnsToUAP = ((Double? )0);
			this.TaxRefundWithheld = ((Double? )0);
			this.PaidTaxRefundWithheld = ((Double? )0);
			this.HolidayFundToPay = ((Double? )0);
			this.HolidayFundPaid = ((Double? )0);
			this.HolidayFundToPayHol = ((Double? )0);
			this.HolidayFundPaidHol = ((Double? )0);
			this.HolidayFundAccrued = ((Double? )0);
			this.HolidayFundAccruedHol = ((Double? )0);
			this.DirEENICCur = ((Double? )0);
			this.DirERNICCur = ((Double? )0);
			this.DirERRebateCur = ((Double? )0);
			this.DirEERebateCur = ((Double? )0);
			this.DirEENICPrv1 = ((Double? )0);
			this.DirERNICPrv1 = ((Double? )0);
			this.DirERRebatePrv1 = ((Double? )0);
			this.DirEERebatePrv1 = ((Double? )0);
			this.DirEarnsAdjPrv1 = ((Double? )0);
			this.DirEENICPrv2 = ((Double? )0);
			this.DirERNICPrv2 = ((Double? )0);
			this.DirERRebatePrv2 = ((Double? )0);
			this.DirEERebatePrv2 = ((Double? )0);
			this.DirEarnsAdjPrv2 = ((Double? )0);
			this.DirEENICPrv3 = ((Double? )0);
			this.DirERNICPrv3 = ((Double? )0);
			this.DirERRebatePrv3 = ((Double? )0);
			this.DirEERebatePrv3 = ((Double? )0);
			this.DirEarnsAdjPrv3 = ((Double? )0);
			this.RndNetPaySecAcc = ((Double? )0);
			this.NetForGrossCur = ((Double? )0);
			this.NetForGrossHol = ((Double? )0);
			this.TaxCostOfNetPay = ((Double? )0);
			this.NICostOfNetPay = ((Double? )0);
			this.CostOfNetPay = ((Double? )0);
			this.TotalLoansPaid = ((Double? )0);
			this.TotalLoansPaidHol = ((Double? )0);
			this.SAPPaid = ((Double? )0);
			this.SPPPaid = ((Double? )0);
			this.SPPAPaid = ((Double? )0);
			this.HolidayFundPaidByEmployer = ((Double? )0);
			this.SalarySacAmount = ((Double? )0);
			this.GrossPayForSalarySac = ((Double? )0);
			this.ShPPPaid = ((Double? )0);
			this.SPBPPaid = ((Double? )0);
			// Short-typed fields are zeroed with short casts to match their property type.
			this.HolPrd = ((short? )0);
			this.HolBase = ((Double? )0);
			this.HolPay = ((Double? )0);
			this.SSPWks = ((Double? )0);
			this.SSPBand = ((short? )0);
			this.SMPWks = ((Double? )0);
			this.SMPRecovd = ((Double? )0);
			this.SMPNICComp = ((Double? )0);
			this.NICHolRecovd = ((Double? )0);
			this.RefundFlag = ((short? )0);
			this.EmployerPensCur = ((Double? )0);
			this.EmployerPensHol = ((Double? )0);
			this.EmployeePensCur = ((Double? )0);
			this.EmployeePensHol = ((Double? )0);
			this.ErsMinPayCOMPS = ((Double? )0);
			this.EesMinPayCOMPS = ((Double? )0);
			this.ProcessMonth = ((short? )0);
			this.ProcessWeek = ((short? )0);
			this.ProcessYear = ((short? )0);
			this.TotalAttachCur = ((Double? )0);
			this.TotalAttachHol = ((Double? )0);
			this.TotalAttach = ((Double? )0);
			this.NICHolNotConOut = ((Double? )0);
			this.WaitDays = ((short? )0);
			this.AVCAmountCur = ((Double? )0);
			this.AVCAmountHol = ((Double? )0);
			this.Pensionable = ((Double? )0);
			this.EmployerRebate = ((Double? )0);
			this.EmployeeRebate = ((Double? )0);
			this.TaxCreditsCur = ((Double? )0);
			this.TaxCreditsHol = ((Double? )0);
			this.SLRPaymentCur = ((Double? )0);
			this.SLRPaymentHol = ((Double? )0);
			this.PGLRPaymentCur = ((Double? )0);
			this.PGLRPaymentHol = ((Double? )0);
			this.EmployeeRebatePaid = ((Double? )0);
			this.TotalAttachCosts = ((Double? )0);
			this.PrimaryRebate = ((Double? )0);
			this.SecondaryRebate = ((Double? )0);
			// The three entitlement recalculation flags start true, unlike the other flags, which
			// start false.
			this.RecalcSMPEntitlement = true;
			this.SAPWks = ((Double? )0);
			this.SAPRecovd = ((Double? )0);
			this.SAPNICComp = ((Double? )0);
			this.RecalcSAPEntitlement = true;
			this.SPPWks = ((Double? )0);
			this.SPPAWks = ((Double? )0);
			this.SPPRecovd = ((Double? )0);
			this.SPPNICComp = ((Double? )0);
			this.RecalcSPPEntitlement = true;
			this.SSPPaidTD = ((Double? )0);
			this.SMPWeeksCurrentlyDue = ((Double? )0);
			this.SAPWeeksCurrentlyDue = ((Double? )0);
			this.SPPWeeksCurrentlyDue = ((Double? )0);
			this.SPPAWeeksCurrentlyDue = ((Double? )0);
			this.QualifyingEarnings = ((Double? )0);
			this.QualifyingEarningsHol = ((Double? )0);
			this.EmployeeMinimum = ((Double? )0);
			this.EmployerMinimum = ((Double? )0);
			this.TotalMinimum = ((Double? )0);
			this.EmployeeMinimumHol = ((Double? )0);
			this.EmployerMinimumHol = ((Double? )0);
			this.TotalMinimumHol = ((Double? )0);
			// A new record starts with these enum values rather than each enum's default member.
			this.JobHolderStatus = JobHolderStatus.OnActiveMembership;
			this.AutoEnrolmentStatus = AutoEnrolmentStatus.Unavailable;
			this.QualifyingEarningsBelowAEThreshold = ((Double? )0);
			this.APCAmountCur = ((Double? )0);
			this.APCAmountHol = ((Double? )0);
			this.EmployerAPCAmountCur = ((Double? )0);
			this.EmployerAPCAmountHol = ((Double? )0);
			this.PensionableHrsCur = ((Double? )0);
			this.PensionableHrsHol = ((Double? )0);
			this.QualifyingEarningsForAssessment = ((Double? )0);
			this.ShPPWks = ((Double? )0);
			this.ShPPRecovd = ((Double? )0);
			this.ShPPNICComp = ((Double? )0);
			this.ShPPWksCurrentlyDue = ((Double? )0);
			this.ForeignTaxCreditCur = ((Double? )0);
			this.ForeignTaxCreditHol = ((Double? )0);
			this.AdjustedTaxPaid = ((Double? )0);
			this.ForeignTaxCreditTD = ((Double? )0);
			this.AdjustedTaxPaidTD = ((Double? )0);
			this.TotalBiKPaymentCur = ((Double? )0);
			this.TotalBiKPaymentHol = ((Double? )0);
			this.TotalTaxableBiKPaymentCur = ((Double? )0);
			this.TotalTaxableBiKPaymentHol = ((Double? )0);
			this.TotalNiableBiKPaymentCur = ((Double? )0);
			this.TotalNiableBiKPaymentHol = ((Double? )0);
			this.DRPaymentCur = ((Double? )0);
			this.DRPaymentHol = ((Double? )0);
			this.DRNiablePaymentCur = ((Double? )0);
			this.DRNiablePaymentHol = ((Double? )0);
			this.SPBPWks = ((Double? )0);
			this.SPBPRecovd = ((Double? )0);
			this.SPBPNICComp = ((Double? )0);
			this.SPBPWeeksCurrentlyDue = ((Double? )0);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or Sets the AccessLevel of this record.
		/// </summary>
		public virtual short? AccessLevel { get; set; }


		/// <summary>
		/// Gets or Sets PaymentPeriod value.
		/// </summary>
		public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

		/// <summary>
		/// Gets or Sets TotalGross value.
		/// </summary>
		[AccessColumnSource("TotalGross")]
		public virtual Double? TotalGross { get; set; }

		/// <summary>
		/// Gets or Sets GrossForTax value.
		/// </summary>
		[AccessColumnSource("GrossForTax")]
		public virtual Double? GrossForTax { get; set; }

		/// <summary>
		/// Gets or Sets GrossForTaxTD value.
		/// </summary>
		[AccessColumnSource("GrossForTaxTD")]
		public virtual Double? GrossForTaxTD { get; set; }

		/// <summary>
		/// Gets or Sets GrossForNIC value.
		/// </summary>
		[AccessColumnSource("GrossForNIC")]
		public virtual Double? GrossForNIC { get; set; }

		/// <summary>
		/// Gets or Sets FreePayTD value.
		/// </summary>
		[AccessColumnSource("FreePayTD")]
		public virtual Double? FreePayTD { get; set; }

		/// <summary>
		/// Gets or Sets AddPayTD value.
		/// </summary>
		[AccessColumnSource("AddPayTD")]
		public virtual Double? AddPayTD { get; set; }

		/// <summary>
		/// Gets or Sets AdjustTaxPayTD value.
		/// </summary>
		[AccessColumnSource("AdjustTaxPayTD")]
		public virtual Double? AdjustTaxPayTD { get; set; }

		/// <summary>
		/// Gets or Sets PreTaxPay value.
		/// </summary>
		[AccessColumnSource("PreTaxPay")]
		public virtual Double? PreTaxPay { get; set; }

		/// <summary>
		/// Gets or Sets PreTaxDed value.
		/// </summary>
		[AccessColumnSource("PreTaxDed")]
		public virtual Double? PreTaxDed { get; set; }

		/// <summary>
		/// Gets or Sets TaxDueTD value.
		/// </summary>
		[AccessColumnSource("TaxDueTD")]
		public virtual Double? TaxDueTD { get; set; }

		/// <summary>
		/// Gets or Sets TaxDue value.
		/// </summary>
		[AccessColumnSource("TaxDue")]
		public virtual Double? TaxDue { get; set; }

		/// <summary>
		/// Gets or Sets KCodeRegLimit value.
		/// </summary>
		[AccessColumnSource("KCodeRegLimit")]
		public virtual Double? KCodeRegLimit { get; set; }

		/// <summary>
		/// Gets or Sets TaxPaid value.
		/// </summary>
		[AccessColumnSource("TaxPaid")]
		public virtual Double? TaxPaid { get; set; }

		/// <summary>
		/// Gets or Sets TaxNotCol value.
		/// </summary>
		[AccessColumnSource("TaxNotCol")]
		public virtual Double? TaxNotCol { get; set; }

		/// <summary>
		/// Gets or Sets TaxPaidTD value.
		/// </summary>
		[AccessColumnSource("TaxPaidTD")]
		public virtual Double? TaxPaidTD { get; set; }

		/// <summary>
		/// Gets or Sets PstTaxPay value.
		/// </summary>
		[AccessColumnSource("PstTaxPay")]
		public virtual Double? PstTaxPay { get; set; }

		/// <summary>
		/// Gets or Sets PstTaxDed value.
		/// </summary>
		[AccessColumnSource("PstTaxDed")]
		public virtual Double? PstTaxDed { get; set; }

		/// <summary>
		/// Gets or Sets CourtOrders value.
		/// </summary>
		[AccessColumnSource("CourtOrders")]
		public virtual Double? CourtOrders { get; set; }

		/// <summary>
		/// Gets or Sets StdNICEarns value.
		/// </summary>
		[AccessColumnSource("StdNICEarns")]
		public virtual Double? StdNICEarns { get; set; }

		/// <summary>
		/// Gets or Sets EmployeeNIC value.
		/// </summary>
		[AccessColumnSource("EmployeeNIC")]
		public virtual Double? EmployeeNIC { get; set; }

		/// <summary>
		/// Gets or Sets EmployerNIC value.
		/// </summary>
		[AccessColumnSource("EmployerNIC")]
		public virtual Double? EmployerNIC { get; set; }

		/// <summary>
		/// Gets or Sets ConOutNICEarns value.
		/// </summary>
		[AccessColumnSource("ConOutNICEarns")]
		public virtual Double? ConOutNICEarns { get; set; }

		/// <summary>
		/// Gets or Sets ConOutNICEmployee value.
		/// </summary>
		[AccessColumnSource("ConOutNICEmployee")]
		public virtual Double? ConOutNICEmployee { get; set; }

		/// <summary>
		/// Gets or Sets NetPay1 value.
		/// </summary>
		[AccessColumnSource("NetPay1")]
		public virtual Double? NetPay1 { get; set; }

		/// <summary>
		/// Gets or Sets CashRndBF value.
		/// </summary>
		[AccessColumnSource("CashRndBF")]
		public virtual Double? CashRndBF { get; set; }

		/// <summary>
		/// Gets or Sets NetPay2 value.
		/// </summary>
		[AccessColumnSource("NetPay2")]
		public virtual Double? NetPay2 { get; set; }

		/// <summary>
		/// Gets or Sets CashRndCF value.
		/// </summary>
		[AccessColumnSource("CashRndCF")]
		public virtual Double? CashRndCF { get; set; }

		/// <summary>
		/// Gets or Sets RndNetPay value.
		/// </summary>
		[AccessColumnSource("RndNetPay")]
		public virtual Double? RndNetPay { get; set; }

		/// <summary>
		/// Gets or Sets TaxCode value.
		/// </summary>
		[AccessColumnSource("TaxCode")]
		[System.ComponentModel.DataAnnotations.StringLength(7, MinimumLength = 1, ErrorMessage = "")]
		public virtual String TaxCode { get; set; }

		/// <summary>
		/// Gets or Sets Wk1BasisFlag value.
		/// </summary>
		[AccessColumnSource("Wk1BasisFlag")]
		public virtual Boolean Wk1BasisFlag { get; set; }

		/// <summary>
		/// Gets or Sets SSPPaid value.
		/// </summary>
		[AccessColumnSource("SSPPaid")]
		public virtual Double? SSPPaid { get; set; }

		/// <summary>
		/// Gets or Sets SMPPaid value.
		/// </summary>
		[AccessColumnSource("SMPPaid")]
		public virtual Double? SMPPaid { get; set; }

		/// <summary>
		/// Gets or Sets NICat value.
		/// </summary>
		[AccessColumnSource("NICat")]
		public virtual NICategory NICat { get; set; }

		/// <summary>
		/// Gets or Sets ConOutFlag value.
		/// </summary>
		[AccessColumnSource("ConOutFlag")]
		public virtual Boolean ConOutFlag { get; set; }

		/// <summary>
		/// Gets or Sets StdNICEarnsHol value.
		/// </summary>
		[AccessColumnSource("StdNICEarnsHol")]
		public virtual Double? StdNICEarnsHol { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToLEL value.
		/// </summary>
		[AccessColumnSource("NICEarnsToLEL")]
		public virtual Double? NICEarnsToLEL { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToET value.
		/// </summary>
		[AccessColumnSource("NICEarnsToET")]
		public virtual Double? NICEarnsToET { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToEeET value.
		/// </summary>
		[AccessColumnSource("NICEarnsToEeET")]
		public virtual Double? NICEarnsToEeET { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToErET value.
		/// </summary>
		[AccessColumnSource("NICEarnsToErET")]
		public virtual Double? NICEarnsToErET { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToUEL value.
		/// </summary>
		[AccessColumnSource("NICEarnsToUEL")]
		public virtual Double? NICEarnsToUEL { get; set; }

		/// <summary>
		/// Gets or Sets NICEarnsToUAP value.
		/// </summary>
		[AccessColumnSource("NICEarnsToUAP")]
		public virtual Double? NICEarnsToUAP { get; set; }

		/// <summary>
		/// Gets or Sets TaxRefundWithheld value.
		/// </summary>
		[AccessColumnSource("TaxRefundWithheld")]
		public virtual Double? TaxRefundWithheld { get; set; }

		/// <summary>
		/// Gets or Sets PaidTaxRefundWithheld value.
		/// </summary>
		[AccessColumnSource("PaidTaxRefundWithheld")]
		public virtual Double? PaidTaxRefundWithheld { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundIsPercentage value.
		/// </summary>
		[AccessColumnSource("HolidayFundIsPercentage")]
		public virtual Boolean HolidayFundIsPercentage { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundAfterAccrual value.
		/// </summary>
		[AccessColumnSource("HolidayFundAfterAccrual")]
		public virtual Boolean HolidayFundAfterAccrual { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundToPay value.
		/// </summary>
		[AccessColumnSource("HolidayFundToPay")]
		public virtual Double? HolidayFundToPay { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundPaid value.
		/// </summary>
		[AccessColumnSource("HolidayFundPaid")]
		public virtual Double? HolidayFundPaid { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundIsPercentageHol value.
		/// </summary>
		[AccessColumnSource("HolidayFundIsPercentageHol")]
		public virtual Boolean HolidayFundIsPercentageHol { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundToPayHol value.
		/// </summary>
		[AccessColumnSource("HolidayFundToPayHol")]
		public virtual Double? HolidayFundToPayHol { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundPaidHol value.
		/// </summary>
		[AccessColumnSource("HolidayFundPaidHol")]
		public virtual Double? HolidayFundPaidHol { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundAccrued value.
		/// </summary>
		[AccessColumnSource("HolidayFundAccrued")]
		public virtual Double? HolidayFundAccrued { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundAccruedHol value.
		/// </summary>
		[AccessColumnSource("HolidayFundAccruedHol")]
		public virtual Double? HolidayFundAccruedHol { get; set; }

		/// <summary>
		/// Gets or Sets DirEENICCur value.
		/// </summary>
		[AccessColumnSource("DirEENICCur")]
		public virtual Double? DirEENICCur { get; set; }

		/// <summary>
		/// Gets or Sets DirERNICCur value.
		/// </summary>
		[AccessColumnSource("DirERNICCur")]
		public virtual Double? DirERNICCur { get; set; }

		/// <summary>
		/// Gets or Sets DirERRebateCur value.
		/// </summary>
		[AccessColumnSource("DirERRebateCur")]
		public virtual Double? DirERRebateCur { get; set; }

		/// <summary>
		/// Gets or Sets DirEERebateCur value.
		/// </summary>
		[AccessColumnSource("DirEERebateCur")]
		public virtual Double? DirEERebateCur { get; set; }

		/// <summary>
		/// Gets or Sets DirEENICPrv1 value.
		/// </summary>
		[AccessColumnSource("DirEENICPrv1")]
		public virtual Double? DirEENICPrv1 { get; set; }

		/// <summary>
		/// Gets or Sets DirERNICPrv1 value.
		/// </summary>
		[AccessColumnSource("DirERNICPrv1")]
		public virtual Double? DirERNICPrv1 { get; set; }

		/// <summary>
		/// Gets or Sets DirERRebatePrv1 value.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv1")]
		public virtual Double? DirERRebatePrv1 { get; set; }

		/// <summary>
		/// Gets or Sets DirEERebatePrv1 value.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv1")]
		public virtual Double? DirEERebatePrv1 { get; set; }

		/// <summary>
		/// Gets or Sets DirEarnsAdjPrv1 value.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv1")]
		public virtual Double? DirEarnsAdjPrv1 { get; set; }

		/// <summary>
		/// Gets or Sets DirEENICPrv2 value.
		/// </summary>
		[AccessColumnSource("DirEENICPrv2")]
		public virtual Double? DirEENICPrv2 { get; set; }

		/// <summary>
		/// Gets or Sets DirERNICPrv2 value.
		/// </summary>
		[AccessColumnSource("DirERNICPrv2")]
		public virtual Double? DirERNICPrv2 { get; set; }

		/// <summary>
		/// Gets or Sets DirERRebatePrv2 value.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv2")]
		public virtual Double? DirERRebatePrv2 { get; set; }

		/// <summary>
		/// Gets or Sets DirEERebatePrv2 value.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv2")]
		public virtual Double? DirEERebatePrv2 { get; set; }

		/// <summary>
		/// Gets or Sets DirEarnsAdjPrv2 value.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv2")]
		public virtual Double? DirEarnsAdjPrv2 { get; set; }

		/// <summary>
		/// Gets or Sets DirEENICPrv3 value.
		/// </summary>
		[AccessColumnSource("DirEENICPrv3")]
		public virtual Double? DirEENICPrv3 { get; set; }

		/// <summary>
		/// Gets or Sets DirERNICPrv3 value.
		/// </summary>
		[AccessColumnSource("DirERNICPrv3")]
		public virtual Double? DirERNICPrv3 { get; set; }

		/// <summary>
		/// Gets or Sets DirERRebatePrv3 value.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv3")]
		public virtual Double? DirERRebatePrv3 { get; set; }

		/// <summary>
		/// Gets or Sets DirEERebatePrv3 value.
		/// </summary>
		[AccessColumnSource("DirEERebatePrv3")]
		public virtual Double? DirEERebatePrv3 { get; set; }

		/// <summary>
		/// Gets or Sets DirEarnsAdjPrv3 value.
		/// </summary>
		[AccessColumnSource("DirEarnsAdjPrv3")]
		public virtual Double? DirEarnsAdjPrv3 { get; set; }

		/// <summary>
		/// Gets or Sets RndNetPaySecAcc value.
		/// </summary>
		[AccessColumnSource("RndNetPaySecAcc")]
		public virtual Double? RndNetPaySecAcc { get; set; }

		/// <summary>
		/// Gets or Sets NetForGrossCur value.
		/// </summary>
		[AccessColumnSource("NetForGrossCur")]
		public virtual Double? NetForGrossCur { get; set; }

		/// <summary>
		/// Gets or Sets NetForGrossHol value.
		/// </summary>
		[AccessColumnSource("NetForGrossHol")]
		public virtual Double? NetForGrossHol { get; set; }

		/// <summary>
		/// Gets or Sets TaxCostOfNetPay value.
		/// </summary>
		[AccessColumnSource("TaxCostOfNetPay")]
		public virtual Double? TaxCostOfNetPay { get; set; }

		/// <summary>
		/// Gets or Sets NICostOfNetPay value.
		/// </summary>
		[AccessColumnSource("NICostOfNetPay")]
		public virtual Double? NICostOfNetPay { get; set; }

		/// <summary>
		/// Gets or Sets CostOfNetPay value.
		/// </summary>
		[AccessColumnSource("CostOfNetPay")]
		public virtual Double? CostOfNetPay { get; set; }

		/// <summary>
		/// Gets or Sets TotalLoansPaid value.
		/// </summary>
		[AccessColumnSource("TotalLoansPaid")]
		public virtual Double? TotalLoansPaid { get; set; }

		/// <summary>
		/// Gets or Sets TotalLoansPaidHol value.
		/// </summary>
		[AccessColumnSource("TotalLoansPaidHol")]
		public virtual Double? TotalLoansPaidHol { get; set; }

		/// <summary>
		/// Gets or Sets SAPPaid value.
		/// </summary>
		[AccessColumnSource("SAPPaid")]
		public virtual Double? SAPPaid { get; set; }

		/// <summary>
		/// Gets or Sets SPPPaid value.
		/// </summary>
		[AccessColumnSource("SPPPaid")]
		public virtual Double? SPPPaid { get; set; }

		/// <summary>
		/// Gets or Sets SPPAPaid value.
		/// </summary>
		[AccessColumnSource("SPPAPaid")]
		public virtual Double? SPPAPaid { get; set; }

		/// <summary>
		/// Gets or Sets HolidayFundPaidByEmployer value.
		/// </summary>
		[AccessColumnSource("HolidayFundPaidByEmployer")]
		public virtual Double? HolidayFundPaidByEmployer { get; set; }

		/// <summary>
		/// Gets or Sets SalarySacAmount value.
		/// </summary>
		[AccessColumnSource("SalarySacAmount")]
		public virtual Double? SalarySacAmount { get; set; }

		/// <summary>
		/// Gets or Sets GrossPayForSalarySac value.
		/// </summary>
		[AccessColumnSource("GrossPayForSalarySac")]
		public virtual Double? GrossPayForSalarySac { get; set; }

		/// <summary>
		/// Gets or Sets ShPPPaid value.
		/// </summary>
		[AccessColumnSource("ShPPPaid")]
		public virtual Double? ShPPPaid { get; set; }

		/// <summary>
		/// Gets or Sets SPBPPaid value.
		/// </summary>
		[AccessColumnSource("SPBPPaid")]
		public virtual Double? SPBPPaid { get; set; }

		/// <summary>
		/// Gets or Sets OnHoliday value.
		/// </summary>
		[AccessColumnSource("OnHoliday")]
		public virtual Boolean OnHoliday { get; set; }

		/// <summary>
		/// Gets or Sets HolPrd value.
		/// </summary>
		[AccessColumnSource("HolPrd")]
		public virtual short? HolPrd { get; set; }

		/// <summary>
		/// Gets or Sets HolBase value.
		/// </summary>
		[AccessColumnSource("HolBase")]
		public virtual Double? HolBase { get; set; }

		/// <summary>
		/// Gets or Sets HolPay value.
		/// </summary>
		[AccessColumnSource("HolPay")]
		public virtual Double? HolPay { get; set; }

		/// <summary>
		/// Gets or Sets StartPIWDate value.
		/// </summary>
		[AccessColumnSource("StartPIWDate")]
		public virtual DateTime? StartPIWDate { get; set; }

		/// <summary>
		/// Gets or Sets SSPWks value.
		/// </summary>
		[AccessColumnSource("SSPWks")]
		public virtual Double? SSPWks { get; set; }

		/// <summary>
		/// Gets or Sets SSPBand value.
		/// </summary>
		[AccessColumnSource("SSPBand")]
		public virtual short? SSPBand { get; set; }

		/// <summary>
		/// Gets or Sets SMPWks value.
		/// </summary>
		[AccessColumnSource("SMPWks")]
		public virtual Double? SMPWks { get; set; }

		/// <summary>
		/// Gets or Sets SMPRecovd value.
		/// </summary>
		[AccessColumnSource("SMPRecovd")]
		public virtual Double? SMPRecovd { get; set; }

		/// <summary>
		/// Gets or Sets SMPNICComp value.
		/// </summary>
		[AccessColumnSource("SMPNICComp")]
		public virtual Double? SMPNICComp { get; set; }

		/// <summary>
		/// Gets or Sets NICHolRecovd value.
		/// </summary>
		[AccessColumnSource("NICHolRecovd")]
		public virtual Double? NICHolRecovd { get; set; }

		/// <summary>
		/// Gets or Sets RefundFlag value.
		/// </summary>
		[AccessColumnSource("RefundFlag")]
		public virtual short? RefundFlag { get; set; }

		/// <summary>
		/// Gets or Sets ChequeNo value.
		/// </summary>
		[AccessColumnSource("ChequeNo")]
		[System.ComponentModel.DataAnnotations.StringLength(8, MinimumLength = 1, ErrorMessage = "")]
		public virtual String ChequeNo { get; set; }

		/// <summary>
		/// Gets or Sets EmployerPensCur value.
		/// </summary>
		[AccessColumnSource("EmployerPensCur")]
		public virtual Double? EmployerPensCur { get; set; }

		/// <summary>
		/// Gets or Sets EmployerPensHol value.
		/// </summary>
		[AccessColumnSource("EmployerPensHol")]
		public virtual Double? EmployerPensHol { get; set; }

		/// <summary>
		/// Gets or Sets EmployeePensCur value.
		/// </summary>
		[AccessColumnSource("EmployeePensCur")]
		public virtual Double? EmployeePensCur { get; set; }

		/// <summary>
		/// Gets or Sets EmployeePensHol value.
		/// </summary>
		[AccessColumnSource("EmployeePensHol")]
		public virtual Double? EmployeePensHol { get; set; }

		/// <summary>
		/// Gets or Sets User8Wks value.
		/// </summary>
		[AccessColumnSource("User8Wks")]
		public virtual Boolean User8Wks { get; set; }

		/// <summary>
		/// Gets or Sets ErsMinPayCOMPS value.
		/// </summary>
		[AccessColumnSource("ErsMinPayCOMPS")]
		public virtual Double? ErsMinPayCOMPS { get; set; }

		/// <summary>
		/// Gets or Sets EesMinPayCOMPS value.
		/// </summary>
		[AccessColumnSource("EesMinPayCOMPS")]
		public virtual Double? EesMinPayCOMPS { get; set; }

		/// <summary>
		/// Gets or Sets ProcessDate value.
		/// </summary>
		[AccessColumnSource("ProcessDate")]
		public virtual DateTime? ProcessDate { get; set; }

		/// <summary>
		/// Gets or Sets ProcessMonth value.
		/// </summary>
		[AccessColumnSource("ProcessMonth")]
		public virtual short? ProcessMonth { get; set; }

		/// <summary>
		/// Gets or Sets ProcessWeek value.
		/// </summary>
		[AccessColumnSource("ProcessWeek")]
		public virtual short? ProcessWeek { get; set; }

		/// <summary>
		/// Gets or Sets ProcessYear value.
		/// </summary>
		[AccessColumnSource("ProcessYear")]
		public virtual short? ProcessYear { get; set; }

		/// <summary>
		/// Gets or Sets TotalAttachCur value.
		/// </summary>
		[AccessColumnSource("TotalAttachCur")]
		public virtual Double? TotalAttachCur { get; set; }

		/// <summary>
		/// Gets or Sets TotalAttachHol value.
		/// </summary>
		[AccessColumnSource("TotalAttachHol")]
		public virtual Double? TotalAttachHol { get; set; }

		/// <summary>
		/// Gets or Sets TotalAttach value.
		/// </summary>
		[AccessColumnSource("TotalAttach")]
		public virtual Double? TotalAttach { get; set; }

		/// <summary>
		/// Gets or Sets NICHolNotConOut value.
		/// </summary>
		[AccessColumnSource("NICHolNotConOut")]
		public virtual Double? NICHolNotConOut { get; set; }

		/// <summary>
		/// Gets or Sets WaitDays value.
		/// </summary>
		[AccessColumnSource("WaitDays")]
		public virtual short? WaitDays { get; set; }

		/// <summary>
		/// Gets or Sets EndPIWDate value.
		/// </summary>
		[AccessColumnSource("EndPIWDate")]
		public virtual DateTime? EndPIWDate { get; set; }

		/// <summary>
		/// Gets or Sets AVCAmountCur value.
		/// </summary>
		[AccessColumnSource("AVCAmountCur")]
		public virtual Double? AVCAmountCur { get; set; }

		/// <summary>
		/// Gets or Sets AVCAmountHol value.
		/// </summary>
		[AccessColumnSource("AVCAmountHol")]
		public virtual Double? AVCAmountHol { get; set; }

		/// <summary>
		/// Gets or Sets Pensionable value.
		/// </summary>
		[AccessColumnSource("Pensionable")]
		public virtual Double? Pensionable { get; set; }

		/// <summary>
		/// Gets or Sets EmployerRebate value.
		/// </summary>
		[AccessColumnSource("EmployerRebate")]
		public virtual Double? EmployerRebate { get; set; }

		/// <summary>
		/// Gets or Sets EmployeeRebate value.
		/// </summary>
		[AccessColumnSource("EmployeeRebate")]
		public virtual Double? EmployeeRebate { get; set; }

		/// <summary>
		/// Gets or Sets TaxCreditsCur value.
		/// </summary>
		[AccessColumnSource("TaxCreditsCur")]
		public virtual Double? TaxCreditsCur { get; set; }

		/// <summary>
		/// Gets or Sets TaxCreditsHol value.
		/// </summary>
		[AccessColumnSource("TaxCreditsHol")]
		public virtual Double? TaxCreditsHol { get; set; }

		/// <summary>
		/// Gets or Sets SLRPaymentCur value.
		/// </summary>
		[AccessColumnSource("SLRPaymentCur")]
		public virtual Double? SLRPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets SLRPaymentHol value.
		/// </summary>
		[AccessColumnSource("SLRPaymentHol")]
		public virtual Double? SLRPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets PGLRPaymentCur value.
		/// </summary>
		[AccessColumnSource("PGLRPaymentCur")]
		public virtual Double? PGLRPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets PGLRPaymentHol value.
		/// </summary>
		[AccessColumnSource("PGLRPaymentHol")]
		public virtual Double? PGLRPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets EmployeeRebatePaid value.
		/// </summary>
		[AccessColumnSource("EmployeeRebatePaid")]
		public virtual Double? EmployeeRebatePaid { get; set; }

		/// <summary>
		/// Gets or Sets TotalAttachCosts value.
		/// </summary>
		[AccessColumnSource("TotalAttachCosts")]
		public virtual Double? TotalAttachCosts { get; set; }

		/// <summary>
		/// Gets or Sets PrimaryRebate value.
		/// </summary>
		[AccessColumnSource("PrimaryRebate")]
		public virtual Double? PrimaryRebate { get; set; }

		/// <summary>
		/// Gets or Sets SecondaryRebate value.
		/// </summary>
		[AccessColumnSource("SecondaryRebate")]
		public virtual Double? SecondaryRebate { get; set; }

		/// <summary>
		/// Gets or Sets RecalcSMPEntitlement value.
		/// </summary>
		[AccessColumnSource("RecalcSMPEntitlement")]
		public virtual Boolean RecalcSMPEntitlement { get; set; }

		/// <summary>
		/// Gets or Sets SAPWks value.
		/// </summary>
		[AccessColumnSource("SAPWks")]
		public virtual Double? SAPWks { get; set; }

		/// <summary>
		/// Gets or Sets SAPRecovd value.
		/// </summary>
		[AccessColumnSource("SAPRecovd")]
		public virtual Double? SAPRecovd { get; set; }

		/// <summary>
		/// Gets or Sets SAPNICComp value.
		/// </summary>
		[AccessColumnSource("SAPNICComp")]
		public virtual Double? SAPNICComp { get; set; }

		/// <summary>
		/// Gets or Sets RecalcSAPEntitlement value.
		/// </summary>
		[AccessColumnSource("RecalcSAPEntitlement")]
		public virtual Boolean RecalcSAPEntitlement { get; set; }

		/// <summary>
		/// Gets or Sets SPPWks value.
		/// </summary>
		[AccessColumnSource("SPPWks")]
		public virtual Double? SPPWks { get; set; }

		/// <summary>
		/// Gets or Sets SPPAWks value.
		/// </summary>
		[AccessColumnSource("SPPAWks")]
		public virtual Double? SPPAWks { get; set; }

		/// <summary>
		/// Gets or Sets SPPRecovd value.
		/// </summary>
		[AccessColumnSource("SPPRecovd")]
		public virtual Double? SPPRecovd { get; set; }

		/// <summary>
		/// Gets or Sets SPPNICComp value.
		/// </summary>
		[AccessColumnSource("SPPNICComp")]
		public virtual Double? SPPNICComp { get; set; }

		/// <summary>
		/// Gets or Sets RecalcSPPEntitlement value.
		/// </summary>
		[AccessColumnSource("RecalcSPPEntitlement")]
		public virtual Boolean RecalcSPPEntitlement { get; set; }

		/// <summary>
		/// Gets or Sets SSPPaidTD value.
		/// </summary>
		[AccessColumnSource("SSPPaidTD")]
		public virtual Double? SSPPaidTD { get; set; }

		/// <summary>
		/// Gets or Sets SMPWeeksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("SMPWeeksCurrentlyDue")]
		public virtual Double? SMPWeeksCurrentlyDue { get; set; }

		/// <summary>
		/// Gets or Sets SAPWeeksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("SAPWeeksCurrentlyDue")]
		public virtual Double? SAPWeeksCurrentlyDue { get; set; }

		/// <summary>
		/// Gets or Sets SPPWeeksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("SPPWeeksCurrentlyDue")]
		public virtual Double? SPPWeeksCurrentlyDue { get; set; }

		/// <summary>
		/// Gets or Sets SPPAWeeksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("SPPAWeeksCurrentlyDue")]
		public virtual Double? SPPAWeeksCurrentlyDue { get; set; }

		/// <summary>
		/// Gets or Sets QualifyingEarnings value.
		/// </summary>
		[AccessColumnSource("QualifyingEarnings")]
		public virtual Double? QualifyingEarnings { get; set; }

		/// <summary>
		/// Gets or Sets QualifyingEarningsHol value.
		/// </summary>
		[AccessColumnSource("QualifyingEarningsHol")]
		public virtual Double? QualifyingEarningsHol { get; set; }

		/// <summary>
		/// Gets or Sets EmployeeMinimum value.
		/// </summary>
		[AccessColumnSource("EmployeeMinimum")]
		public virtual Double? EmployeeMinimum { get; set; }

		/// <summary>
		/// Gets or Sets EmployerMinimum value.
		/// </summary>
		[AccessColumnSource("EmployerMinimum")]
		public virtual Double? EmployerMinimum { get; set; }

		/// <summary>
		/// Gets or Sets TotalMinimum value.
		/// </summary>
		[AccessColumnSource("TotalMinimum")]
		public virtual Double? TotalMinimum { get; set; }

		/// <summary>
		/// Gets or Sets EmployeeMinimumHol value.
		/// </summary>
		[AccessColumnSource("EmployeeMinimumHol")]
		public virtual Double? EmployeeMinimumHol { get; set; }

		/// <summary>
		/// Gets or Sets EmployerMinimumHol value.
		/// </summary>
		[AccessColumnSource("EmployerMinimumHol")]
		public virtual Double? EmployerMinimumHol { get; set; }

		/// <summary>
		/// Gets or Sets TotalMinimumHol value.
		/// </summary>
		[AccessColumnSource("TotalMinimumHol")]
		public virtual Double? TotalMinimumHol { get; set; }

		/// <summary>
		/// Gets or Sets JobHolderStatus value.
		/// </summary>
		[AccessColumnSource("JobHolderStatus")]
		public virtual JobHolderStatus JobHolderStatus { get; set; }

		/// <summary>
		/// Gets or Sets AutoEnrolmentStatus value.
		/// </summary>
		[AccessColumnSource("AutoEnrolmentStatus")]
		public virtual AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

		/// <summary>
		/// Gets or Sets QualifyingEarningsBelowAEThreshold value.
		/// </summary>
		[AccessColumnSource("QualifyingEarningsBelowAEThreshold")]
		public virtual Double? QualifyingEarningsBelowAEThreshold { get; set; }

		/// <summary>
		/// Gets or Sets APCAmountCur value.
		/// </summary>
		[AccessColumnSource("APCAmountCur")]
		public virtual Double? APCAmountCur { get; set; }

		/// <summary>
		/// Gets or Sets APCAmountHol value.
		/// </summary>
		[AccessColumnSource("APCAmountHol")]
		public virtual Double? APCAmountHol { get; set; }

		/// <summary>
		/// Gets or Sets EmployerAPCAmountCur value.
		/// </summary>
		[AccessColumnSource("EmployerAPCAmountCur")]
		public virtual Double? EmployerAPCAmountCur { get; set; }

		/// <summary>
		/// Gets or Sets EmployerAPCAmountHol value.
		/// </summary>
		[AccessColumnSource("EmployerAPCAmountHol")]
		public virtual Double? EmployerAPCAmountHol { get; set; }

		/// <summary>
		/// Gets or Sets PensionableHrsCur value.
		/// </summary>
		[AccessColumnSource("PensionableHrsCur")]
		public virtual Double? PensionableHrsCur { get; set; }

		/// <summary>
		/// Gets or Sets PensionableHrsHol value.
		/// </summary>
		[AccessColumnSource("PensionableHrsHol")]
		public virtual Double? PensionableHrsHol { get; set; }

		/// <summary>
		/// Gets or Sets QualifyingEarningsForAssessment value.
		/// </summary>
		[AccessColumnSource("QualifyingEarningsForAssessment")]
		public virtual Double? QualifyingEarningsForAssessment { get; set; }

		/// <summary>
		/// Gets or Sets ShPPWks value.
		/// </summary>
		[AccessColumnSource("ShPPWks")]
		public virtual Double? ShPPWks { get; set; }

		/// <summary>
		/// Gets or Sets ShPPRecovd value.
		/// </summary>
		[AccessColumnSource("ShPPRecovd")]
		public virtual Double? ShPPRecovd { get; set; }

		/// <summary>
		/// Gets or Sets ShPPNICComp value.
		/// </summary>
		[AccessColumnSource("ShPPNICComp")]
		public virtual Double? ShPPNICComp { get; set; }

		/// <summary>
		/// Gets or Sets ShPPWksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("ShPPWksCurrentlyDue")]
		public virtual Double? ShPPWksCurrentlyDue { get; set; }

		/// <summary>
		/// Gets or Sets ForeignTaxCreditCur value.
		/// </summary>
		[AccessColumnSource("ForeignTaxCreditCur")]
		public virtual Double? ForeignTaxCreditCur { get; set; }

		/// <summary>
		/// Gets or Sets ForeignTaxCreditHol value.
		/// </summary>
		[AccessColumnSource("ForeignTaxCreditHol")]
		public virtual Double? ForeignTaxCreditHol { get; set; }

		/// <summary>
		/// Gets or Sets AdjustedTaxPaid value.
		/// </summary>
		[AccessColumnSource("AdjustedTaxPaid")]
		public virtual Double? AdjustedTaxPaid { get; set; }

		/// <summary>
		/// Gets or Sets ForeignTaxCreditTD value.
		/// </summary>
		[AccessColumnSource("ForeignTaxCreditTD")]
		public virtual Double? ForeignTaxCreditTD { get; set; }

		/// <summary>
		/// Gets or Sets AdjustedTaxPaidTD value.
		/// </summary>
		[AccessColumnSource("AdjustedTaxPaidTD")]
		public virtual Double? AdjustedTaxPaidTD { get; set; }

		/// <summary>
		/// Gets or Sets TotalBiKPaymentCur value.
		/// </summary>
		[AccessColumnSource("TotalBiKPaymentCur")]
		public virtual Double? TotalBiKPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets TotalBiKPaymentHol value.
		/// </summary>
		[AccessColumnSource("TotalBiKPaymentHol")]
		public virtual Double? TotalBiKPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets TotalTaxableBiKPaymentCur value.
		/// </summary>
		[AccessColumnSource("TotalTaxableBiKPaymentCur")]
		public virtual Double? TotalTaxableBiKPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets TotalTaxableBiKPaymentHol value.
		/// </summary>
		[AccessColumnSource("TotalTaxableBiKPaymentHol")]
		public virtual Double? TotalTaxableBiKPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets TotalNiableBiKPaymentCur value.
		/// </summary>
		[AccessColumnSource("TotalNiableBiKPaymentCur")]
		public virtual Double? TotalNiableBiKPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets TotalNiableBiKPaymentHol value.
		/// </summary>
		[AccessColumnSource("TotalNiableBiKPaymentHol")]
		public virtual Double? TotalNiableBiKPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets DRPaymentCur value.
		/// </summary>
		[AccessColumnSource("DRPaymentCur")]
		public virtual Double? DRPaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets DRPaymentHol value.
		/// </summary>
		[AccessColumnSource("DRPaymentHol")]
		public virtual Double? DRPaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets DRNiablePaymentCur value.
		/// </summary>
		[AccessColumnSource("DRNiablePaymentCur")]
		public virtual Double? DRNiablePaymentCur { get; set; }

		/// <summary>
		/// Gets or Sets DRNiablePaymentHol value.
		/// </summary>
		[AccessColumnSource("DRNiablePaymentHol")]
		public virtual Double? DRNiablePaymentHol { get; set; }

		/// <summary>
		/// Gets or Sets SPBPWks value.
		/// </summary>
		[AccessColumnSource("SPBPWks")]
		public virtual Double? SPBPWks { get; set; }

		/// <summary>
		/// Gets or Sets SPBPRecovd value.
		/// </summary>
		[AccessColumnSource("SPBPRecovd")]
		public virtual Double? SPBPRecovd { get; set; }

		/// <summary>
		/// Gets or Sets SPBPNICComp value.
		/// </summary>
		[AccessColumnSource("SPBPNICComp")]
		public virtual Double? SPBPNICComp { get; set; }

		/// <summary>
		/// Gets or Sets SPBPWeeksCurrentlyDue value.
		/// </summary>
		[AccessColumnSource("SPBPWeeksCurrentlyDue")]
		public virtual Double? SPBPWeeksCurrentlyDue { get; set; }

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Copies every mapped pay figure, flag, date and enum into a new entity. UID, Parent,
		/// AccessLevel and PaymentPeriod are not assigned, so the copy keeps the fresh identifiers
		/// and nulls its constructor leaves. Strings and nullable values are immutable, so this is
		/// a full value copy.
		/// </summary>
		public virtual Object Clone()
		{
			// The object initializer runs after the constructor, so every zero default set there
			// is overwritten by the source value, including nulls.
			return new EmployeePayValuesEntity
			{
				 TotalGross = this.TotalGross
				,GrossForTax = this.GrossForTax
				,GrossForTaxTD = this.GrossForTaxTD
				,GrossForNIC = this.GrossForNIC
				,FreePayTD = this.FreePayTD
				,AddPayTD = this.AddPayTD
				,AdjustTaxPayTD = this.AdjustTaxPayTD
				,PreTaxPay = this.PreTaxPay
				,PreTaxDed = this.PreTaxDed
				,TaxDueTD = this.TaxDueTD
				,TaxDue = this.TaxDue
				,KCodeRegLimit = this.KCodeRegLimit
				,TaxPaid = this.TaxPaid
				,TaxNotCol = this.TaxNotCol
				,TaxPaidTD = this.TaxPaidTD
				,PstTaxPay = this.PstTaxPay
				,PstTaxDed = this.PstTaxDed
				,CourtOrders = this.CourtOrders
				,StdNICEarns = this.StdNICEarns
				,EmployeeNIC = this.EmployeeNIC
				,EmployerNIC = this.EmployerNIC
				,ConOutNICEarns = this.ConOutNICEarns
				,ConOutNICEmployee = this.ConOutNICEmployee
				,NetPay1 = this.NetPay1
				,CashRndBF = this.CashRndBF
				,NetPay2 = this.NetPay2
				,CashRndCF = this.CashRndCF
				,RndNetPay = this.RndNetPay
				,TaxCode = this.TaxCode
				,Wk1BasisFlag = this.Wk1BasisFlag
				,SSPPaid = this.SSPPaid
				,SMPPaid = this.SMPPaid
				,NICat = this.NICat
				,ConOutFlag = this.ConOutFlag
				,StdNICEarnsHol = this.StdNICEarnsHol
				,NICEarnsToLEL = this.NICEarnsToLEL
				,NICEarnsToET = this.NICEarnsToET
				,NICEarnsToEeET = this.NICEarnsToEeET
				,NICEarnsToErET = this.NICEarnsToErET
				,NICEarnsToUEL = this.NICEarnsToUEL
				,NICEarnsToUAP = this.NICEarnsToUAP
				,TaxRefundWithheld = this.TaxRefundWithheld
				,PaidTaxRefundWithheld = this.PaidTaxRefundWithheld
				,HolidayFundIsPercentage = this.HolidayFundIsPercentage
				,HolidayFundAfterAccrual = this.HolidayFundAfterAccrual
				,HolidayFundToPay = this.HolidayFundToPay
				,HolidayFundPaid = this.HolidayFundPaid
				,HolidayFundIsPercentageHol = this.HolidayFundIsPercentageHol
				,HolidayFundToPayHol = this.HolidayFundToPayHol
				,HolidayFundPaidHol = this.HolidayFundPaidHol
				,HolidayFundAccrued = this.HolidayFundAccrued
				,HolidayFundAccruedHol = this.HolidayFundAccruedHol
				,DirEENICCur = this.DirEENICCur
				,DirERNICCur = this.DirERNICCur
				,DirERRebateCur = this.DirERRebateCur
				,DirEERebateCur = this.DirEERebateCur
				,DirEENICPrv1 = this.DirEENICPrv1
				,DirERNICPrv1 = this.DirERNICPrv1
				,DirERRebatePrv1 = this.DirERRebatePrv1
				,DirEERebatePrv1 = this.DirEERebatePrv1
				,DirEarnsAdjPrv1 = this.DirEarnsAdjPrv1
				,DirEENICPrv2 = this.DirEENICPrv2
				,DirERNICPrv2 = this.DirERNICPrv2
				,DirERRebatePrv2 = this.DirERRebatePrv2
				,DirEERebatePrv2 = this.DirEERebatePrv2
				,DirEarnsAdjPrv2 = this.DirEarnsAdjPrv2
				,DirEENICPrv3 = this.DirEENICPrv3
				,DirERNICPrv3 = this.DirERNICPrv3
				,DirERRebatePrv3 = this.DirERRebatePrv3
				,DirEERebatePrv3 = this.DirEERebatePrv3
				,DirEarnsAdjPrv3 = this.DirEarnsAdjPrv3
				,RndNetPaySecAcc = this.RndNetPaySecAcc
				,NetForGrossCur = this.NetForGrossCur
				,NetForGrossHol = this.NetForGrossHol
				,TaxCostOfNetPay = this.TaxCostOfNetPay
				,NICostOfNetPay = this.NICostOfNetPay
				,CostOfNetPay = this.CostOfNetPay
				,TotalLoansPaid = this.TotalLoansPaid
				,TotalLoansPaidHol = this.TotalLoansPaidHol
				,SAPPaid = this.SAPPaid
				,SPPPaid = this.SPPPaid
				,SPPAPaid = this.SPPAPaid
				,HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer
				,SalarySacAmount = this.SalarySacAmount
				,GrossPayForSalarySac = this.GrossPayForSalarySac
				,ShPPPaid = this.ShPPPaid
				,SPBPPaid = this.SPBPPaid
				,OnHoliday = this.OnHoliday
				,HolPrd = this.HolPrd
				,HolBase = this.HolBase
				,HolPay = this.HolPay
				,StartPIWDate = this.StartPIWDate
				,SSPWks = this.SSPWks
				,SSPBand = this.SSPBand
				,SMPWks = this.SMPWks
				,SMPRecovd = this.SMPRecovd
				,SMPNICComp = this.SMPNICComp
				,NICHolRecovd = this.NICHolRecovd
				,RefundFlag = this.RefundFlag
				,ChequeNo = this.ChequeNo
				,EmployerPensCur = this.EmployerPensCur
				,EmployerPensHol = this.EmployerPensHol
				,EmployeePensCur = this.EmployeePensCur
				,EmployeePensHol = this.EmployeePensHol
				,User8Wks = this.User8Wks
				,ErsMinPayCOMPS = this.ErsMinPayCOMPS
				,EesMinPayCOMPS = this.EesMinPayCOMPS
				,ProcessDate = this.ProcessDate
				,ProcessMonth = this.ProcessMonth
				,ProcessWeek = this.ProcessWeek
				,ProcessYear = this.ProcessYear
				,TotalAttachCur = this.TotalAttachCur
				,TotalAttachHol = this.TotalAttachHol
				,TotalAttach = this.TotalAttach
				,NICHolNotConOut = this.NICHolNotConOut
				,WaitDays = this.WaitDays
				,EndPIWDate = this.EndPIWDate
				,AVCAmountCur = this.AVCAmountCur
				,AVCAmountHol = this.AVCAmountHol
				,Pensionable = this.Pensionable
				,EmployerRebate = this.EmployerRebate
				,EmployeeRebate = this.EmployeeRebate
				,TaxCreditsCur = this.TaxCreditsCur
				,TaxCreditsHol = this.TaxCreditsHol
				,SLRPaymentCur = this.SLRPaymentCur
				,SLRPaymentHol = this.SLRPaymentHol
				,PGLRPaymentCur = this.PGLRPaymentCur
				,PGLRPaymentHol = this.PGLRPaymentHol
				,EmployeeRebatePaid = this.EmployeeRebatePaid
				,TotalAttachCosts = this.TotalAttachCosts
				,PrimaryRebate = this.PrimaryRebate
				,SecondaryRebate = this.SecondaryRebate
				,RecalcSMPEntitlement = this.RecalcSMPEntitlement
				,SAPWks = this.SAPWks
				,SAPRecovd = this.SAPRecovd
				,SAPNICComp = this.SAPNICComp
				,RecalcSAPEntitlement = this.RecalcSAPEntitlement
				,SPPWks = this.SPPWks
				,SPPAWks = this.SPPAWks
				,SPPRecovd = this.SPPRecovd
				,SPPNICComp = this.SPPNICComp
				,RecalcSPPEntitlement = this.RecalcSPPEntitlement
				,SSPPaidTD = this.SSPPaidTD
				,SMPWeeksCurrentlyDue = this.SMPWeeksCurrentlyDue
				,SAPWeeksCurrentlyDue = this.SAPWeeksCurrentlyDue
				,SPPWeeksCurrentlyDue = this.SPPWeeksCurrentlyDue
				,SPPAWeeksCurrentlyDue = this.SPPAWeeksCurrentlyDue
				,QualifyingEarnings = this.QualifyingEarnings
				,QualifyingEarningsHol = this.QualifyingEarningsHol
				,EmployeeMinimum = this.EmployeeMinimum
				,EmployerMinimum = this.EmployerMinimum
				,TotalMinimum = this.TotalMinimum
				,EmployeeMinimumHol = this.EmployeeMinimumHol
				,EmployerMinimumHol = this.EmployerMinimumHol
				,TotalMinimumHol = this.TotalMinimumHol
				,JobHolderStatus = this.JobHolderStatus
				,AutoEnrolmentStatus = this.AutoEnrolmentStatus
				,QualifyingEarningsBelowAEThreshold = this.QualifyingEarningsBelowAEThreshold
				,APCAmountCur = this.APCAmountCur
				,APCAmountHol = this.APCAmountHol
				,EmployerAPCAmountCur = this.EmployerAPCAmountCur
				,EmployerAPCAmountHol = this.EmployerAPCAmountHol
				,PensionableHrsCur = this.PensionableHrsCur
				,PensionableHrsHol = this.PensionableHrsHol
				,QualifyingEarningsForAssessment = this.QualifyingEarningsForAssessment
				,ShPPWks = this.ShPPWks
				,ShPPRecovd = this.ShPPRecovd
				,ShPPNICComp = this.ShPPNICComp
				,ShPPWksCurrentlyDue = this.ShPPWksCurrentlyDue
				,ForeignTaxCreditCur = this.ForeignTaxCreditCur
				,ForeignTaxCreditHol = this.ForeignTaxCreditHol
				,AdjustedTaxPaid = this.AdjustedTaxPaid
				,ForeignTaxCreditTD = this.ForeignTaxCreditTD
				,AdjustedTaxPaidTD = this.AdjustedTaxPaidTD
				,TotalBiKPaymentCur = this.TotalBiKPaymentCur
				,TotalBiKPaymentHol = this.TotalBiKPaymentHol
				,TotalTaxableBiKPaymentCur = this.TotalTaxableBiKPaymentCur
				,TotalTaxableBiKPaymentHol = this.TotalTaxableBiKPaymentHol
				,TotalNiableBiKPaymentCur = this.TotalNiableBiKPaymentCur
				,TotalNiableBiKPaymentHol = this.TotalNiableBiKPaymentHol
				,DRPaymentCur = this.DRPaymentCur
				,DRPaymentHol = this.DRPaymentHol
				,DRNiablePaymentCur = this.DRNiablePaymentCur
				,DRNiablePaymentHol = this.DRNiablePaymentHol
				,SPBPWks = this.SPBPWks
				,SPBPRecovd = this.SPBPRecovd
				,SPBPNICComp = this.SPBPNICComp
				,SPBPWeeksCurrentlyDue = this.SPBPWeeksCurrentlyDue
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// The hash is built from the mutable field values and leaves out UID and Parent. Changing
		/// any listed property changes the result, so an entity should not be changed while it is a
		/// key in a hashed collection.
		/// </summary>
		public override int GetHashCode()
		{
			// 37 is the seed for the running hash that each Entity.Hash call folds a value into.
			// Reordering the calls changes every hash produced.
			int result = 37;

			Entity.Hash(ref result, this.TotalGross);
			Entity.Hash(ref result, this.GrossForTax);
			Entity.Hash(ref result, this.GrossForTaxTD);
			Entity.Hash(ref result, this.GrossForNIC);
			Entity.Hash(ref result, this.FreePayTD);
			Entity.Hash(ref result, this.AddPayTD);
			Entity.Hash(ref result, this.AdjustTaxPayTD);
			Entity.Hash(ref result, this.PreTaxPay);
			Entity.Hash(ref result, this.PreTaxDed);
			Entity.Hash(ref result, this.TaxDueTD);
			Entity.Hash(ref result, this.TaxDue);
			Entity.Hash(ref result, this.KCodeRegLimit);
			Entity.Hash(ref result, this.TaxPaid);
			Entity.Hash(ref result, this.TaxNotCol);
			Entity.Hash(ref result, this.TaxPaidTD);
			Entity.Hash(ref result, this.PstTaxPay);
			Entity.Hash(ref result, this.PstTaxDed);
			Entity.Hash(ref result, this.CourtOrders);
			Entity.Hash(ref result, this.StdNICEarns);
			Entity.Hash(ref result, this.EmployeeNIC);
			Entity.Hash(ref result, this.EmployerNIC);
			Entity.Hash(ref result, this.ConOutNICEarns);
			Entity.Hash(ref result, this.ConOutNICEmployee);
			Entity.Hash(ref result, this.NetPay1);
			Entity.Hash(ref result, this.CashRndBF);
			Entity.Hash(ref result, this.NetPay2);
			Entity.Hash(ref result, this.CashRndCF);
			Entity.Hash(ref result, this.RndNetPay);
			Entity.Hash(ref result, this.TaxCode);
			Entity.Hash(ref result, this.Wk1BasisFlag);
			Entity.Hash(ref result, this.SSPPaid);
			Entity.Hash(ref result, this.SMPPaid);
			Entity.Hash(ref result, this.NICat);
			Entity.Hash(ref result, this.ConOutFlag);
			Entity.Hash(ref result, this.StdNICEarnsHol);
			Entity.Hash(ref result, this.NICEarnsToLEL);
			Entity.Hash(ref result, this.NICEarnsToET);
			Entity.Hash(ref result, this.NICEarnsToEeET);
			Entity.Hash(ref result, this.NICEarnsToErET);
			Entity.Hash(ref result, this.NICEarnsToUEL);
			Entity.Hash(ref result, this.NICEarnsToUAP);
			Entity.Hash(ref result, this.TaxRefundWithheld);
			Entity.Hash(ref result, this.PaidTaxRefundWithheld);
			Entity.Hash(ref result, this.HolidayFundIsPercentage);
			Entity.Hash(ref result, this.HolidayFundAfterAccrual);
			Entity.Hash(ref result, this.HolidayFundToPay);
			Entity.Hash(ref result, this.HolidayFundPaid);
			Entity.Hash(ref result, this.HolidayFundIsPercentageHol);
			Entity.Hash(ref result, this.HolidayFundToPayHol);
			Entity.Hash(ref result, this.HolidayFundPaidHol);
			Entity.Hash(ref result, this.HolidayFundAccrued);
			Entity.Hash(ref result, this.HolidayFundAccruedHol);
			Entity.Hash(ref result, this.DirEENICCur);
			Entity.Hash(ref result, this.DirERNICCur);
			Entity.Hash(ref result, this.DirERRebateCur);
			Entity.Hash(ref result, this.DirEERebateCur);
			Entity.Hash(ref result, this.DirEENICPrv1);
			Entity.Hash(ref result, this.DirERNICPrv1);
			Entity.Hash(ref result, this.DirERRebatePrv1);
			Entity.Hash(ref result, this.DirEERebatePrv1);
			Entity.Hash(ref result, this.DirEarnsAdjPrv1);
			Entity.Hash(ref result, this.DirEENICPrv2);
			Entity.Hash(ref result, this.DirERNICPrv2);
			Entity.Hash(ref result, this.DirERRebatePrv2);
			Entity.Hash(ref result, this.DirEERebatePrv2);
			Entity.Hash(ref result, this.DirEarnsAdjPrv2);
			Entity.Hash(ref result, this.DirEENICPrv3);
			Entity.Hash(ref result, this.DirERNICPrv3);
			Entity.Hash(ref result, this.DirERRebatePrv3);
			Entity.Hash(ref result, this.DirEERebatePrv3);
			Entity.Hash(ref result, this.DirEarnsAdjPrv3);
			Entity.Hash(ref result, this.RndNetPaySecAcc);
			Entity.Hash(ref result, this.NetForGrossCur);
			Entity.Hash(ref result, this.NetForGrossHol);
			Entity.Hash(ref result, this.TaxCostOfNetPay);
			Entity.Hash(ref result, this.NICostOfNetPay);
			Entity.Hash(ref result, this.CostOfNetPay);
			Entity.Hash(ref result, this.TotalLoansPaid);
			Entity.Hash(ref result, this.TotalLoansPaidHol);
			Entity.Hash(ref result, this.SAPPaid);
			Entity.Hash(ref result, this.SPPPaid);
			Entity.Hash(ref result, this.SPPAPaid);
			Entity.Hash(ref result, this.HolidayFundPaidByEmployer);
			Entity.Hash(ref result, this.SalarySacAmount);
			Entity.Hash(ref result, this.GrossPayForSalarySac);
			Entity.Hash(ref result, this.ShPPPaid);
			Entity.Hash(ref result, this.SPBPPaid);
			Entity.Hash(ref result, this.OnHoliday);
			Entity.Hash(ref result, this.HolPrd);
			Entity.Hash(ref result, this.HolBase);
			Entity.Hash(ref result, this.HolPay);
			Entity.Hash(ref result, this.StartPIWDate);
			Entity.Hash(ref result, this.SSPWks);
			Entity.Hash(ref result, this.SSPBand);
			Entity.Hash(ref result, this.SMPWks);
			Entity.Hash(ref result, this.SMPRecovd);
			Entity.Hash(ref result, this.SMPNICComp);
			Entity.Hash(ref result, this.NICHolRecovd);
			Entity.Hash(ref result, this.RefundFlag);
			Entity.Hash(ref result, this.ChequeNo);
			Entity.Hash(ref result, this.EmployerPensCur);
			Entity.Hash(ref result, this.EmployerPensHol);
			Entity.Hash(ref result, this.EmployeePensCur);
			Entity.Hash(ref result, this.EmployeePensHol);
			Entity.Hash(ref result, this.User8Wks);
			Entity.Hash(ref result, this.ErsMinPayCOMPS);
			Entity.Hash(ref result, this.EesMinPayCOMPS);
			Entity.Hash(ref result, this.ProcessDate);
			Entity.Hash(ref result, this.ProcessMonth);
			Entity.Hash(ref result, this.ProcessWeek);
			Entity.Hash(ref result, this.ProcessYear);
			Entity.Hash(ref result, this.TotalAttachCur);
			Entity.Hash(ref result, this.TotalAttachHol);
			Entity.Hash(ref result, this.TotalAttach);
			Entity.Hash(ref result, this.NICHolNotConOut);
			Entity.Hash(ref result, this.WaitDays);
			Entity.Hash(ref result, this.EndPIWDate);
			Entity.Hash(ref result, this.AVCAmountCur);
			Entity.Hash(ref result, this.AVCAmountHol);
			Entity.Hash(ref result, this.Pensionable);
			Entity.Hash(ref result, this.EmployerRebate);
			Entity.Hash(ref result, this.EmployeeRebate);
			Entity.Hash(ref result, this.TaxCreditsCur);
			Entity.Hash(ref result, this.TaxCreditsHol);
			Entity.Hash(ref result, this.SLRPaymentCur);
			Entity.Hash(ref result, this.SLRPaymentHol);
			Entity.Hash(ref result, this.PGLRPaymentCur);
			Entity.Hash(ref result, this.PGLRPaymentHol);
			Entity.Hash(ref result, this.EmployeeRebatePaid);
			Entity.Hash(ref result, this.TotalAttachCosts);
			Entity.Hash(ref result, this.PrimaryRebate);
			Entity.Hash(ref result, this.SecondaryRebate);
			Entity.Hash(ref result, this.RecalcSMPEntitlement);
			Entity.Hash(ref result, this.SAPWks);
			Entity.Hash(ref result, this.SAPRecovd);
			Entity.Hash(ref result, this.SAPNICComp);
			Entity.Hash(ref result, this.RecalcSAPEntitlement);
			Entity.Hash(ref result, this.SPPWks);
			Entity.Hash(ref result, this.SPPAWks);
			Entity.Hash(ref result, this.SPPRecovd);
			Entity.Hash(ref result, this.SPPNICComp);
			Entity.Hash(ref result, this.RecalcSPPEntitlement);
			Entity.Hash(ref result, this.SSPPaidTD);
			Entity.Hash(ref result, this.SMPWeeksCurrentlyDue);
			Entity.Hash(ref result, this.SAPWeeksCurrentlyDue);
			Entity.Hash(ref result, this.SPPWeeksCurrentlyDue);
			Entity.Hash(ref result, this.SPPAWeeksCurrentlyDue);
			Entity.Hash(ref result, this.QualifyingEarnings);
			Entity.Hash(ref result, this.QualifyingEarningsHol);
			Entity.Hash(ref result, this.EmployeeMinimum);
			Entity.Hash(ref result, this.EmployerMinimum);
			Entity.Hash(ref result, this.TotalMinimum);
			Entity.Hash(ref result, this.EmployeeMinimumHol);
			Entity.Hash(ref result, this.EmployerMinimumHol);
			Entity.Hash(ref result, this.TotalMinimumHol);
			Entity.Hash(ref result, this.JobHolderStatus);
			Entity.Hash(ref result, this.AutoEnrolmentStatus);
			Entity.Hash(ref result, this.QualifyingEarningsBelowAEThreshold);
			Entity.Hash(ref result, this.APCAmountCur);
			Entity.Hash(ref result, this.APCAmountHol);
			Entity.Hash(ref result, this.EmployerAPCAmountCur);
			Entity.Hash(ref result, this.EmployerAPCAmountHol);
			Entity.Hash(ref result, this.PensionableHrsCur);
			Entity.Hash(ref result, this.PensionableHrsHol);
			Entity.Hash(ref result, this.QualifyingEarningsForAssessment);
			Entity.Hash(ref result, this.ShPPWks);
			Entity.Hash(ref result, this.ShPPRecovd);
			Entity.Hash(ref result, this.ShPPNICComp);
			Entity.Hash(ref result, this.ShPPWksCurrentlyDue);
			Entity.Hash(ref result, this.ForeignTaxCreditCur);
			Entity.Hash(ref result, this.ForeignTaxCreditHol);
			Entity.Hash(ref result, this.AdjustedTaxPaid);
			Entity.Hash(ref result, this.ForeignTaxCreditTD);
			Entity.Hash(ref result, this.AdjustedTaxPaidTD);
			Entity.Hash(ref result, this.TotalBiKPaymentCur);
			Entity.Hash(ref result, this.TotalBiKPaymentHol);
			Entity.Hash(ref result, this.TotalTaxableBiKPaymentCur);
			Entity.Hash(ref result, this.TotalTaxableBiKPaymentHol);
			Entity.Hash(ref result, this.TotalNiableBiKPaymentCur);
			Entity.Hash(ref result, this.TotalNiableBiKPaymentHol);
			Entity.Hash(ref result, this.DRPaymentCur);
			Entity.Hash(ref result, this.DRPaymentHol);
			Entity.Hash(ref result, this.DRNiablePaymentCur);
			Entity.Hash(ref result, this.DRNiablePaymentHol);
			Entity.Hash(ref result, this.SPBPWks);
			Entity.Hash(ref result, this.SPBPRecovd);
			Entity.Hash(ref result, this.SPBPNICComp);
			Entity.Hash(ref result, this.SPBPWeeksCurrentlyDue);
			// Fields added to the class must be added here, and in Clone, by hand, or they will be
			// left out of hashing and copying.
			return result;
		}
		#endregion
	}
}
