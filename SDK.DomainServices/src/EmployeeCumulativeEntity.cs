/*
 * Holds one employee's year-to-date payroll totals as a flat record of nullable doubles, bool
 * flags and nullable NICategory values. The class carries an AccessTableSource name and each data
 * property an AccessColumnSource name. The constructor sets the numeric totals to zero and clears
 * the category values. Clone copies the column-backed properties into a fresh instance, and
 * GetHashCode folds them in a fixed order through Entity.Hash. Identity lives in one
 * EmployeeCumulativeIdentifier whose Reference doubles as the parent EmployeeIdentifier's
 * Reference, so Parent reflects the current UID whenever one is set. Validate first requires a
 * UID, then passes through whatever EntityValidator reports.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices {
	/// <summary>
	/// Payroll cumulative record for one employee, identified by an EmployeeCumulativeIdentifier
	/// that hangs off an EmployeeIdentifier parent. Its validation metadata comes from
	/// EmployeeCumulativeEntityMetadata through the MetadataType attribute rather than from
	/// attributes on the properties here.
	/// </summary>
	[AccessTableSource("sgtbl_EmployeeCumulative")]
	[MetadataType(typeof(EmployeeCumulativeEntityMetadata))]
	public class EmployeeCumulativeEntity : IDomainEntity, IDomainEntityAccessLevel {
		#region Construction
		/// <summary>Initializes a new instance of <see cref="EmployeeCumulativeEntity"/>.</summary>
		public EmployeeCumulativeEntity() {
			// The doubles start at zero rather than null, so a fresh instance reads as a record
			// with nothing accumulated yet. A newly added double property stays null unless it is
			// also listed here.
			P45Gross = 0;
			P45Tax = 0;
			TotalGrossToDate = 0;
			NICGrossToDate = 0;
			TaxGrossToDate = 0;
			TotalTaxToDate = 0;
			StandardEarningsToDate = 0;
			EmployerNICToDate = 0;
			EmployeeNICToDate = 0;
			ContractedOutEarningstoDate = 0;
			ContractedOutEmployeeNICToDate = 0;
			SSPPaidToDate = 0;
			SSPWeeksIncapacity = 0;
			SSPPaid = 0;
			SMPPaidToDate = 0;
			SMPRecoveredToDate = 0;
			SMPNICCompensationToDate = 0;
			SMPWeeks = 0;
			EmployeePensionContributionsToDate = 0;
			EmployerPensionContributionsToDate = 0;
			HolidayPayToDate = 0;
			NetPayToDate = 0;
			CashPaymentsBroughtForwardFromPreviousRun = 0;
			Class1ACarsEmployersNIC = 0;
			Class1AFuelEmployersNIC = 0;
			AdditionalVoluntaryContributionPaidToDate = 0;
			PensionableSalaryToDate = 0;
			EmployerRebate = 0;
			EmployeeRebate = 0;
			PrimaryRebate = 0;
			SecondaryRebate = 0;
			NICEarningsToLEL = 0;
			NICEarningsToPT = 0;
			NICEarningsToUAP = 0;
			NICEarningsToUEL = 0;
			TaxCreditsToDate = 0;
			SLRPaidToDate = 0;
			PGLRPaidToDate = 0;
			TaxRefundsWithheldToDate = 0;
			TaxRefundsWithheldPreviousTaxYear = 0;
			HolidayFund = 0;
			DirectorGrossCurrent = 0;
			DirectorEarningsCurrent = 0;
			DirectorEmployeeNICCurrent = 0;
			DirectorEmployerNICCurrent = 0;
			DirectorEmployerRebateCurrent = 0;
			DirectorEmployeeRebateCurrent = 0;
			// Each director category slot starts as null, not as a default enum member, so "no
			// category recorded" stays distinct from any real category. The matching ContractedOut
			// flags are not set here and keep the language default of false.
			DirectorNICPrevious1 = (NICategory?)null;
			DirectorGrossPrevious1 = 0;
			DirectorEarningsPrevious1 = 0;
			DirectorEmployeeNICPrevious1 = 0;
			DirectorEmployerNICPrevious1 = 0;
			DirectorRebatePrevious1 = 0;
			DirectorEmployeeRebatePrevious1 = 0;
			DirectorNICPrevious2 = (NICategory?)null;
			DirectorGrossPrevious2 = 0;
			DirectorEarningsPrevious2 = 0;
			DirectorEmployeeNICPrevious2 = 0;
			DirectorEmployerNICPrevious2 = 0;
			DirectorEmployerRebatePrevious2 = 0;
			DirectorEmployeeRebatePrevious2 = 0;
			DirectorNICPrevious3 = (NICategory?)null;
			DirectorGrossPrevious3 = 0;
			DirectorEarningsPrevious3 = 0;
			DirectorEmployeeNICPrevious3 = 0;
			DirectorEmployerNICPrevious3 = 0;
			DirectorEmployerRebatePrevious3 = 0;
			DirectorEmployeeRebatePrevious3 = 0;
			// The AsEmployeeOnly group is zeroed the same way as the current and previous director
			// slots, giving a new record an empty breakdown in every director bucket.
			DirectorGrossAsEmployeeOnly = 0;
			DirectorEarningsAsEmployeeOnly = 0;
			DirectorEmployeeNICAsEmployeeOnly = 0;
			DirectorEmployerNICAsEmployeeOnly = 0;
			DirectorEmployerRebateAsEmployeeOnly = 0;
			DirectorEmployeeRebateAsEmployeeOnly = 0;
			DirectorPrimaryRebateAsEmployeeOnly = 0;
			DirectorSecondaryRebateAsEmployeeOnly = 0;
			// These four AsEmployee earnings bands mirror NICEarningsToLEL through
			// NICEarningsToUEL and are zeroed alongside them.
			NICEarningsToLELAsEmployee = 0;
			NICEarningsToPTAsEmployee = 0;
			NICEarningsToUAPAsEmployee = 0;
			NICEarningsToUELAsEmployee = 0;
			TotalLoansRepaidThisYear = 0;
			SPPPaidToDate = 0;
			SPPRecoveredToDate = 0;
			SPPNICCompensationToDate = 0;
			SPPWeeksPaid = 0;
			SPPAWeeksPaid = 0;
			SAPPaidToDate = 0;
			SAPRecoveredToDate = 0;
			SAPNICCompensationToDate = 0;
			SAPWeeksPaid = 0;
			// HolidayFundPaidByEmployer and WidowOrphans are zeroed like the other totals, even
			// though they sit apart from the HolidayFund property in the declaration order.
			HolidayFundPaidByEmployer = 0;
			WidowOrphans = 0;
			// The current director category also starts as null, while DirCurrentContractedOutFlag
			// and DirectorHasAPP are left at false because they are plain bools.
			DirectorsCurrentNICategory = (NICategory?)null;
			SalarySacrificeToDate = 0;
			APCAmountTD = 0;
			EmployerAPCAmountTD = 0;
			PensionableHrsTD = 0;
			ShPPPaidTD = 0;
			ShPPWks = 0;
			ShPPRecovdTD = 0;
			ShPPNICCompTD = 0;
			ForeignTaxCreditTD = 0;
			AdjustedTaxPaidTD = 0;
			TotalBiKPaymentTD = 0;
			TotalTaxableBiKPaymentTD = 0;
			TotalNiableBiKPaymentTD = 0;
			DRPaidTD = 0;
			DRNiablePaidTD = 0;
			SPBPPaidTD = 0;
			SPBPRecovdTD = 0;
			SPBPNICCompTD = 0;
			// This is the last property initialised. AccessLevel, PaymentPeriod and the bool flags
			// are not touched, so they keep their language defaults.
			SPBPWks = 0;
		}
		#endregion Construction

		#region Fields
		/// <summary>Gets or sets the accesslevel.</summary>
		/// <value>The accesslevel.</value>
		public virtual short? AccessLevel { get; set; }

		/// <summary>Gets or sets the paymentperiod.</summary>
		/// <value>The paymentperiod.</value>
		public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

		/// <summary>
		/// The P45 pair is zeroed in the constructor like the other totals. Clone and GetHashCode
		/// list it first, and it leads the fixed order those two methods share.
		/// </summary>
		[AccessColumnSource("P45Gross")]
		public virtual double? P45Gross { get; set; }

		[AccessColumnSource("P45Tax")]
		public virtual double? P45Tax { get; set; }

		/// <summary>
		/// The property name and its column string differ here, as with most properties below, so a
		/// column rename has to change the attribute argument and not the property.
		/// </summary>
		[AccessColumnSource("TotalGrossTD")]
		public virtual double? TotalGrossToDate { get; set; }

		[AccessColumnSource("NICGrossTD")]
		public virtual double? NICGrossToDate { get; set; }

		[AccessColumnSource("TaxGrossTD")]
		public virtual double? TaxGrossToDate { get; set; }

		[AccessColumnSource("TotalTaxTD")]
		public virtual double? TotalTaxToDate { get; set; }

		[AccessColumnSource("StdEarnsTD")]
		public virtual double? StandardEarningsToDate { get; set; }

		[AccessColumnSource("EmployerNICTD")]
		public virtual double? EmployerNICToDate { get; set; }

		[AccessColumnSource("EmployeeNICTD")]
		public virtual double? EmployeeNICToDate { get; set; }

		[AccessColumnSource("ConOutEarnsTD")]
		public virtual double? ContractedOutEarningstoDate { get; set; }

		[AccessColumnSource("ConOutEmployeeNICTD")]
		public virtual double? ContractedOutEmployeeNICToDate { get; set; }

		[AccessColumnSource("SSPPaidTD")]
		public virtual double? SSPPaidToDate { get; set; }

		/// <summary>
		/// Week counts are stored as double? like the money totals, so fractional values are
		/// representable and null is possible after assignment.
		/// </summary>
		[AccessColumnSource("SSPWks")]
		public virtual double? SSPWeeksIncapacity { get; set; }

		[AccessColumnSource("SSPPaid")]
		public virtual double? SSPPaid { get; set; }

		[AccessColumnSource("SMPPaidTD")]
		public virtual double? SMPPaidToDate { get; set; }

		[AccessColumnSource("SMPRecovdTD")]
		public virtual double? SMPRecoveredToDate { get; set; }

		[AccessColumnSource("SMPNICCompTD")]
		public virtual double? SMPNICCompensationToDate { get; set; }

		[AccessColumnSource("SMPWks")]
		public virtual double? SMPWeeks { get; set; }

		[AccessColumnSource("PensnEmployeeTD")]
		public virtual double? EmployeePensionContributionsToDate { get; set; }

		[AccessColumnSource("PensnEmployerTD")]
		public virtual double? EmployerPensionContributionsToDate { get; set; }

		[AccessColumnSource("HolPayTD")]
		public virtual double? HolidayPayToDate { get; set; }

		[AccessColumnSource("NetPayTD")]
		public virtual double? NetPayToDate { get; set; }

		/// <summary>
		/// Brought-forward amount kept under the column name CashRndBF. Clone and GetHashCode treat
		/// it like any other total.
		/// </summary>
		[AccessColumnSource("CashRndBF")]
		public virtual double? CashPaymentsBroughtForwardFromPreviousRun { get; set; }

		[AccessColumnSource("Class1ACars")]
		public virtual double? Class1ACarsEmployersNIC { get; set; }

		[AccessColumnSource("Class1AFuel")]
		public virtual double? Class1AFuelEmployersNIC { get; set; }

		[AccessColumnSource("AVCAmountTD")]
		public virtual double? AdditionalVoluntaryContributionPaidToDate { get; set; }

		[AccessColumnSource("PensionableTD")]
		public virtual double? PensionableSalaryToDate { get; set; }

		[AccessColumnSource("EmployerRebate")]
		public virtual double? EmployerRebate { get; set; }

		[AccessColumnSource("EmployeeRebate")]
		public virtual double? EmployeeRebate { get; set; }

		[AccessColumnSource("PrimaryRebate")]
		public virtual double? PrimaryRebate { get; set; }

		[AccessColumnSource("SecondaryRebate")]
		public virtual double? SecondaryRebate { get; set; }

		[AccessColumnSource("NICEarnsToLEL")]
		public virtual double? NICEarningsToLEL { get; set; }

		/// <summary>
		/// The column string uses ET while the property name uses PT, so a search by property name
		/// will not find the column. The same pairing repeats for NICEarningsToPTAsEmployee.
		/// </summary>
		[AccessColumnSource("NICEarnsToET")]
		public virtual double? NICEarningsToPT { get; set; }

		[AccessColumnSource("NICEarnsToUAP")]
		public virtual double? NICEarningsToUAP { get; set; }

		[AccessColumnSource("NICEarnsToUEL")]
		public virtual double? NICEarningsToUEL { get; set; }

		[AccessColumnSource("TaxCreditsTD")]
		public virtual double? TaxCreditsToDate { get; set; }

		[AccessColumnSource("SLRPaidTD")]
		public virtual double? SLRPaidToDate { get; set; }

		[AccessColumnSource("PGLRPaidTD")]
		public virtual double? PGLRPaidToDate { get; set; }

		[AccessColumnSource("TaxRefundsWithheldTD")]
		public virtual double? TaxRefundsWithheldToDate { get; set; }

		[AccessColumnSource("TaxRefundsWithheldPrev")]
		public virtual double? TaxRefundsWithheldPreviousTaxYear { get; set; }

		[AccessColumnSource("HolidayFund")]
		public virtual double? HolidayFund { get; set; }

		/// <summary>
		/// The Current group holds the director values for the present slot. Previous1 to Previous3
		/// below repeat the same shape with an added category and contracted-out flag.
		/// </summary>
		[AccessColumnSource("DirGrossCur")]
		public virtual double? DirectorGrossCurrent { get; set; }

		[AccessColumnSource("DirEarnsCur")]
		public virtual double? DirectorEarningsCurrent { get; set; }

		[AccessColumnSource("DirEENICCur")]
		public virtual double? DirectorEmployeeNICCurrent { get; set; }

		[AccessColumnSource("DirERNICCur")]
		public virtual double? DirectorEmployerNICCurrent { get; set; }

		[AccessColumnSource("DirERRebateCur")]
		public virtual double? DirectorEmployerRebateCurrent { get; set; }

		[AccessColumnSource("DirEERebateCur")]
		public virtual double? DirectorEmployeeRebateCurrent { get; set; }

		/// <summary>
		/// Nullable category for the first previous slot. A null here means none is recorded,
		/// matching what the constructor sets.
		/// </summary>
		[AccessColumnSource("DirNICatPrv1")]
		public virtual NICategory? DirectorNICPrevious1 { get; set; }

		/// <summary>
		/// Non-nullable bool, so it is always false or true, never missing. The constructor leaves
		/// it false, and Clone and GetHashCode both include it.
		/// </summary>
		[AccessColumnSource("DirNIContPrv1")]
		public virtual bool DirectorNICContractedOutPrevious1 { get; set; }

		[AccessColumnSource("DirGrossPrv1")]
		public virtual double? DirectorGrossPrevious1 { get; set; }

		[AccessColumnSource("DirEarnsPrv1")]
		public virtual double? DirectorEarningsPrevious1 { get; set; }

		[AccessColumnSource("DirEENICPrv1")]
		public virtual double? DirectorEmployeeNICPrevious1 { get; set; }

		[AccessColumnSource("DirERNICPrv1")]
		public virtual double? DirectorEmployerNICPrevious1 { get; set; }

		/// <summary>
		/// Its column DirERRebatePrv1 follows the same pattern as DirERRebatePrv2 and
		/// DirERRebatePrv3, which back DirectorEmployerRebatePrevious2 and
		/// DirectorEmployerRebatePrevious3, so it belongs with that set despite the shorter
		/// property name.
		/// </summary>
		[AccessColumnSource("DirERRebatePrv1")]
		public virtual double? DirectorRebatePrevious1 { get; set; }

		[AccessColumnSource("DirEERebatePrv1")]
		public virtual double? DirectorEmployeeRebatePrevious1 { get; set; }

		/// <summary>
		/// Second previous slot, built with the same seven values as slot 1 and cloned and hashed
		/// in the same relative order.
		/// </summary>
		[AccessColumnSource("DirNICatPrv2")]
		public virtual NICategory? DirectorNICPrevious2 { get; set; }

		[AccessColumnSource("DirNIContPrv2")]
		public virtual bool DirectorNICContractedOutPrevious2 { get; set; }

		[AccessColumnSource("DirGrossPrv2")]
		public virtual double? DirectorGrossPrevious2 { get; set; }

		[AccessColumnSource("DirEarnsPrv2")]
		public virtual double? DirectorEarningsPrevious2 { get; set; }

		[AccessColumnSource("DirEENICPrv2")]
		public virtual double? DirectorEmployeeNICPrevious2 { get; set; }

		[AccessColumnSource("DirERNICPrv2")]
		public virtual double? DirectorEmployerNICPrevious2 { get; set; }

		[AccessColumnSource("DirERRebatePrv2")]
		public virtual double? DirectorEmployerRebatePrevious2 { get; set; }

		[AccessColumnSource("DirEERebatePrv2")]
		public virtual double? DirectorEmployeeRebatePrevious2 { get; set; }

		/// <summary>
		/// Third and last previous slot. No fourth slot exists, so code that shifts values between
		/// slots has only these three targets.
		/// </summary>
		[AccessColumnSource("DirNICatPrv3")]
		public virtual NICategory? DirectorNICPrevious3 { get; set; }

		[AccessColumnSource("DirNIContPrv3")]
		public virtual bool DirectorNICContractedOutPrevious3 { get; set; }

		[AccessColumnSource("DirGrossPrv3")]
		public virtual double? DirectorGrossPrevious3 { get; set; }

		[AccessColumnSource("DirEarnsPrv3")]
		public virtual double? DirectorEarningsPrevious3 { get; set; }

		[AccessColumnSource("DirEENICPrv3")]
		public virtual double? DirectorEmployeeNICPrevious3 { get; set; }

		[AccessColumnSource("DirERNICPrv3")]
		public virtual double? DirectorEmployerNICPrevious3 { get; set; }

		[AccessColumnSource("DirERRebatePrv3")]
		public virtual double? DirectorEmployerRebatePrevious3 { get; set; }

		[AccessColumnSource("DirEERebatePrv3")]
		public virtual double? DirectorEmployeeRebatePrevious3 { get; set; }

		/// <summary>
		/// The AsEmployeeOnly group adds primary and secondary rebates that the Current and
		/// Previous slots do not have, so it holds eight values against their six.
		/// </summary>
		[AccessColumnSource("DirGrossAsEE")]
		public virtual double? DirectorGrossAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirEarnsAsEE")]
		public virtual double? DirectorEarningsAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirEENICAsEE")]
		public virtual double? DirectorEmployeeNICAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirERNICAsEE")]
		public virtual double? DirectorEmployerNICAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirERRebateAsEE")]
		public virtual double? DirectorEmployerRebateAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirEERebateAsEE")]
		public virtual double? DirectorEmployeeRebateAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirPrimaryRebateAsEE")]
		public virtual double? DirectorPrimaryRebateAsEmployeeOnly { get; set; }

		[AccessColumnSource("DirSecondaryRebateAsEE")]
		public virtual double? DirectorSecondaryRebateAsEmployeeOnly { get; set; }

		/// <summary>
		/// Employee-side counterparts of the four earnings bands above, each with its own column
		/// ending in AsEE.
		/// </summary>
		[AccessColumnSource("NICEarnsToLELAsEE")]
		public virtual double? NICEarningsToLELAsEmployee { get; set; }

		[AccessColumnSource("NICEarnsToETAsEE")]
		public virtual double? NICEarningsToPTAsEmployee { get; set; }

		[AccessColumnSource("NICEarnsToUAPAsEE")]
		public virtual double? NICEarningsToUAPAsEmployee { get; set; }

		[AccessColumnSource("NICEarnsToUELAsEE")]
		public virtual double? NICEarningsToUELAsEmployee { get; set; }

		/// <summary>
		/// Plain bool like the contracted-out flags. It is false on a new instance and is copied
		/// and hashed between NICEarningsToUELAsEmployee and TotalLoansRepaidThisYear.
		/// </summary>
		[AccessColumnSource("DirHasAPP")]
		public virtual bool DirectorHasAPP { get; set; }

		[AccessColumnSource("TotLoans")]
		public virtual double? TotalLoansRepaidThisYear { get; set; }

		[AccessColumnSource("SPPPaidTD")]
		public virtual double? SPPPaidToDate { get; set; }

		[AccessColumnSource("SPPRecovdTD")]
		public virtual double? SPPRecoveredToDate { get; set; }

		[AccessColumnSource("SPPNICCompTD")]
		public virtual double? SPPNICCompensationToDate { get; set; }

		[AccessColumnSource("SPPWks")]
		public virtual double? SPPWeeksPaid { get; set; }

		/// <summary>
		/// SPPAWks is a separate weeks counter from SPPWks, with its own column and its own place
		/// in Clone and GetHashCode.
		/// </summary>
		[AccessColumnSource("SPPAWks")]
		public virtual double? SPPAWeeksPaid { get; set; }

		[AccessColumnSource("SAPPaidTD")]
		public virtual double? SAPPaidToDate { get; set; }

		[AccessColumnSource("SAPRecovdTD")]
		public virtual double? SAPRecoveredToDate { get; set; }

		[AccessColumnSource("SAPNICCompTD")]
		public virtual double? SAPNICCompensationToDate { get; set; }

		[AccessColumnSource("SAPWks")]
		public virtual double? SAPWeeksPaid { get; set; }

		[AccessColumnSource("HolidayFundPaidByEmployer")]
		public virtual double? HolidayFundPaidByEmployer { get; set; }

		[AccessColumnSource("WidowOrphans")]
		public virtual double? WidowOrphans { get; set; }

		/// <summary>
		/// Current-slot category. It is declared after the AsEmployeeOnly group, away from the
		/// other Current values, but it is cloned and hashed at this position.
		/// </summary>
		[AccessColumnSource("DirNICatCurrent")]
		public virtual NICategory? DirectorsCurrentNICategory { get; set; }

		/// <summary>
		/// Contracted-out flag for the current slot, named differently from the Previous flags. Its
		/// column DirNIContCurrent follows their pattern.
		/// </summary>
		[AccessColumnSource("DirNIContCurrent")]
		public virtual bool DirCurrentContractedOutFlag { get; set; }

		[AccessColumnSource("SalarySacTD")]
		public virtual double? SalarySacrificeToDate { get; set; }

		/// <summary>
		/// From here on, property names mostly match their column strings exactly, unlike the
		/// expanded names above.
		/// </summary>
		[AccessColumnSource("APCAmountTD")]
		public virtual double? APCAmountTD { get; set; }

		[AccessColumnSource("EmployerAPCAmountTD")]
		public virtual double? EmployerAPCAmountTD { get; set; }

		[AccessColumnSource("PensionableHrsTD")]
		public virtual double? PensionableHrsTD { get; set; }

		[AccessColumnSource("ShPPPaidTD")]
		public virtual double? ShPPPaidTD { get; set; }

		[AccessColumnSource("ShPPWks")]
		public virtual double? ShPPWks { get; set; }

		[AccessColumnSource("ShPPRecovdTD")]
		public virtual double? ShPPRecovdTD { get; set; }

		[AccessColumnSource("ShPPNICCompTD")]
		public virtual double? ShPPNICCompTD { get; set; }

		[AccessColumnSource("ForeignTaxCreditTD")]
		public virtual double? ForeignTaxCreditTD { get; set; }

		[AccessColumnSource("AdjustedTaxPaidTD")]
		public virtual double? AdjustedTaxPaidTD { get; set; }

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

		[AccessColumnSource("SPBPPaidTD")]
		public virtual double? SPBPPaidTD { get; set; }

		[AccessColumnSource("SPBPRecovdTD")]
		public virtual double? SPBPRecovdTD { get; set; }

		[AccessColumnSource("SPBPNICCompTD")]
		public virtual double? SPBPNICCompTD { get; set; }

		/// <summary>
		/// Last column-backed property. Clone and GetHashCode both end with it, and any new
		/// property should be appended to the constructor, Clone and GetHashCode alike.
		/// </summary>
		[AccessColumnSource("SPBPWks")]
		public virtual double? SPBPWks { get; set; }
		#endregion Fields
		
		#region Methods
		/// <summary>Creates a new object that is a copy of the current instance.</summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public virtual object Clone() {
			// Builds the copy with an object initializer over a fresh instance, so the
			// constructor's zeroes run first and are then overwritten by this instance's values.
			// AccessLevel and PaymentPeriod are not assigned and stay at their defaults. UID and
			// Parent come from the new instance's own field initialisers, so the copy has a new
			// identifier with a default Reference rather than this one's. The double?, bool and
			// NICategory? values are value types and are copied outright.
			return new EmployeeCumulativeEntity() {
				P45Gross = this.P45Gross,
				P45Tax = this.P45Tax,
				TotalGrossToDate = this.TotalGrossToDate,
				NICGrossToDate = this.NICGrossToDate,
				TaxGrossToDate = this.TaxGrossToDate,
				TotalTaxToDate = this.TotalTaxToDate,
				StandardEarningsToDate = this.StandardEarningsToDate,
				EmployerNICToDate = this.EmployerNICToDate,
				EmployeeNICToDate = this.EmployeeNICToDate,
				ContractedOutEarningstoDate = this.ContractedOutEarningstoDate,
				ContractedOutEmployeeNICToDate = this.ContractedOutEmployeeNICToDate,
				SSPPaidToDate = this.SSPPaidToDate,
				SSPWeeksIncapacity = this.SSPWeeksIncapacity,
				SSPPaid = this.SSPPaid,
				SMPPaidToDate = this.SMPPaidToDate,
				SMPRecoveredToDate = this.SMPRecoveredToDate,
				SMPNICCompensationToDate = this.SMPNICCompensationToDate,
				SMPWeeks = this.SMPWeeks,
				EmployeePensionContributionsToDate = this.EmployeePensionContributionsToDate,
				EmployerPensionContributionsToDate = this.EmployerPensionContributionsToDate,
				HolidayPayToDate = this.HolidayPayToDate,
				NetPayToDate = this.NetPayToDate,
				CashPaymentsBroughtForwardFromPreviousRun = this.CashPaymentsBroughtForwardFromPreviousRun,
				Class1ACarsEmployersNIC = this.Class1ACarsEmployersNIC,
				Class1AFuelEmployersNIC = this.Class1AFuelEmployersNIC,
				AdditionalVoluntaryContributionPaidToDate = this.AdditionalVoluntaryContributionPaidToDate,
				PensionableSalaryToDate = this.PensionableSalaryToDate,
				EmployerRebate = this.EmployerRebate,
				EmployeeRebate = this.EmployeeRebate,
				PrimaryRebate = this.PrimaryRebate,
				SecondaryRebate = this.SecondaryRebate,
				NICEarningsToLEL = this.NICEarningsToLEL,
				NICEarningsToPT = this.NICEarningsToPT,
				NICEarningsToUAP = this.NICEarningsToUAP,
				NICEarningsToUEL = this.NICEarningsToUEL,
				TaxCreditsToDate = this.TaxCreditsToDate,
				SLRPaidToDate = this.SLRPaidToDate,
				PGLRPaidToDate = this.PGLRPaidToDate,
				TaxRefundsWithheldToDate = this.TaxRefundsWithheldToDate,
				TaxRefundsWithheldPreviousTaxYear = this.TaxRefundsWithheldPreviousTaxYear,
				HolidayFund = this.HolidayFund,
				DirectorGrossCurrent = this.DirectorGrossCurrent,
				DirectorEarningsCurrent = this.DirectorEarningsCurrent,
				DirectorEmployeeNICCurrent = this.DirectorEmployeeNICCurrent,
				DirectorEmployerNICCurrent = this.DirectorEmployerNICCurrent,
				DirectorEmployerRebateCurrent = this.DirectorEmployerRebateCurrent,
				DirectorEmployeeRebateCurrent = this.DirectorEmployeeRebateCurrent,
				DirectorNICPrevious1 = this.DirectorNICPrevious1,
				DirectorNICContractedOutPrevious1 = this.DirectorNICContractedOutPrevious1,
				DirectorGrossPrevious1 = this.DirectorGrossPrevious1,
				DirectorEarningsPrevious1 = this.DirectorEarningsPrevious1,
				DirectorEmployeeNICPrevious1 = this.DirectorEmployeeNICPrevious1,
				DirectorEmployerNICPrevious1 = this.DirectorEmployerNICPrevious1,
				DirectorRebatePrevious1 = this.DirectorRebatePrevious1,
				DirectorEmployeeRebatePrevious1 = this.DirectorEmployeeRebatePrevious1,
				DirectorNICPrevious2 = this.DirectorNICPrevious2,
				DirectorNICContractedOutPrevious2 = this.DirectorNICContractedOutPrevious2,
				DirectorGrossPrevious2 = this.DirectorGrossPrevious2,
				DirectorEarningsPrevious2 = this.DirectorEarningsPrevious2,
				DirectorEmployeeNICPrevious2 = this.DirectorEmployeeNICPrevious2,
				DirectorEmployerNICPrevious2 = this.DirectorEmployerNICPrevious2,
				DirectorEmployerRebatePrevious2 = this.DirectorEmployerRebatePrevious2,
				DirectorEmployeeRebatePrevious2 = this.DirectorEmployeeRebatePrevious2,
				DirectorNICPrevious3 = this.DirectorNICPrevious3,
				DirectorNICContractedOutPrevious3 = this.DirectorNICContractedOutPrevious3,
				DirectorGrossPrevious3 = this.DirectorGrossPrevious3,
				DirectorEarningsPrevious3 = this.DirectorEarningsPrevious3,
				DirectorEmployeeNICPrevious3 = this.DirectorEmployeeNICPrevious3,
				DirectorEmployerNICPrevious3 = this.DirectorEmployerNICPrevious3,
				DirectorEmployerRebatePrevious3 = this.DirectorEmployerRebatePrevious3,
				DirectorEmployeeRebatePrevious3 = this.DirectorEmployeeRebatePrevious3,
				DirectorGrossAsEmployeeOnly = this.DirectorGrossAsEmployeeOnly,
				DirectorEarningsAsEmployeeOnly = this.DirectorEarningsAsEmployeeOnly,
				DirectorEmployeeNICAsEmployeeOnly = this.DirectorEmployeeNICAsEmployeeOnly,
				DirectorEmployerNICAsEmployeeOnly = this.DirectorEmployerNICAsEmployeeOnly,
				DirectorEmployerRebateAsEmployeeOnly = this.DirectorEmployerRebateAsEmployeeOnly,
				DirectorEmployeeRebateAsEmployeeOnly = this.DirectorEmployeeRebateAsEmployeeOnly,
				DirectorPrimaryRebateAsEmployeeOnly = this.DirectorPrimaryRebateAsEmployeeOnly,
				DirectorSecondaryRebateAsEmployeeOnly = this.DirectorSecondaryRebateAsEmployeeOnly,
				NICEarningsToLELAsEmployee = this.NICEarningsToLELAsEmployee,
				NICEarningsToPTAsEmployee = this.NICEarningsToPTAsEmployee,
				NICEarningsToUAPAsEmployee = this.NICEarningsToUAPAsEmployee,
				NICEarningsToUELAsEmployee = this.NICEarningsToUELAsEmployee,
				DirectorHasAPP = this.DirectorHasAPP,
				TotalLoansRepaidThisYear = this.TotalLoansRepaidThisYear,
				SPPPaidToDate = this.SPPPaidToDate,
				SPPRecoveredToDate = this.SPPRecoveredToDate,
				SPPNICCompensationToDate = this.SPPNICCompensationToDate,
				SPPWeeksPaid = this.SPPWeeksPaid,
				SPPAWeeksPaid = this.SPPAWeeksPaid,
				SAPPaidToDate = this.SAPPaidToDate,
				SAPRecoveredToDate = this.SAPRecoveredToDate,
				SAPNICCompensationToDate = this.SAPNICCompensationToDate,
				SAPWeeksPaid = this.SAPWeeksPaid,
				HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer,
				WidowOrphans = this.WidowOrphans,
				DirectorsCurrentNICategory = this.DirectorsCurrentNICategory,
				DirCurrentContractedOutFlag = this.DirCurrentContractedOutFlag,
				SalarySacrificeToDate = this.SalarySacrificeToDate,
				APCAmountTD = this.APCAmountTD,
				EmployerAPCAmountTD = this.EmployerAPCAmountTD,
				PensionableHrsTD = this.PensionableHrsTD,
				ShPPPaidTD = this.ShPPPaidTD,
				ShPPWks = this.ShPPWks,
				ShPPRecovdTD = this.ShPPRecovdTD,
				ShPPNICCompTD = this.ShPPNICCompTD,
				ForeignTaxCreditTD = this.ForeignTaxCreditTD,
				AdjustedTaxPaidTD = this.AdjustedTaxPaidTD,
				TotalBiKPaymentTD = this.TotalBiKPaymentTD,
				TotalTaxableBiKPaymentTD = this.TotalTaxableBiKPaymentTD,
				TotalNiableBiKPaymentTD = this.TotalNiableBiKPaymentTD,
				DRPaidTD = this.DRPaidTD,
				DRNiablePaidTD = this.DRNiablePaidTD,
				SPBPPaidTD = this.SPBPPaidTD,
				SPBPRecovdTD = this.SPBPRecovdTD,
				SPBPNICCompTD = this.SPBPNICCompTD,
				SPBPWks = this.SPBPWks
			};
		}

		/// <summary>Returns the current instance hash code.</summary>
		/// <returns>The current instance hash code.</returns>
		public override int GetHashCode() {
			// Overflow while combining many values wraps around instead of throwing, even when the
			// project builds with checked arithmetic.
			unchecked {
				// Fixed seed. Every value below is folded into this one variable through the ref
				// parameter, so reordering the calls changes the resulting hash for the same data.
				int hash = 37;
				// Only the column-backed data is hashed. UID, Parent, AccessLevel and
				// PaymentPeriod play no part, so two records with equal totals under different
				// identifiers hash alike.
				Entity.Hash(ref hash, this.P45Gross);
				Entity.Hash(ref hash, this.P45Tax);
				Entity.Hash(ref hash, this.TotalGrossToDate);
				Entity.Hash(ref hash, this.NICGrossToDate);
				Entity.Hash(ref hash, this.TaxGrossToDate);
				Entity.Hash(ref hash, this.TotalTaxToDate);
				Entity.Hash(ref hash, this.StandardEarningsToDate);
				Entity.Hash(ref hash, this.EmployerNICToDate);
				Entity.Hash(ref hash, this.EmployeeNICToDate);
				Entity.Hash(ref hash, this.ContractedOutEarningstoDate);
				Entity.Hash(ref hash, this.ContractedOutEmployeeNICToDate);
				Entity.Hash(ref hash, this.SSPPaidToDate);
				Entity.Hash(ref hash, this.SSPWeeksIncapacity);
				Entity.Hash(ref hash, this.SSPPaid);
				Entity.Hash(ref hash, this.SMPPaidToDate);
				Entity.Hash(ref hash, this.SMPRecoveredToDate);
				Entity.Hash(ref hash, this.SMPNICCompensationToDate);
				Entity.Hash(ref hash, this.SMPWeeks);
				Entity.Hash(ref hash, this.EmployeePensionContributionsToDate);
				Entity.Hash(ref hash, this.EmployerPensionContributionsToDate);
				Entity.Hash(ref hash, this.HolidayPayToDate);
				Entity.Hash(ref hash, this.NetPayToDate);
				Entity.Hash(ref hash, this.CashPaymentsBroughtForwardFromPreviousRun);
				Entity.Hash(ref hash, this.Class1ACarsEmployersNIC);
				Entity.Hash(ref hash, this.Class1AFuelEmployersNIC);
				Entity.Hash(ref hash, this.AdditionalVoluntaryContributionPaidToDate);
				Entity.Hash(ref hash, this.PensionableSalaryToDate);
				Entity.Hash(ref hash, this.EmployerRebate);
				Entity.Hash(ref hash, this.EmployeeRebate);
				Entity.Hash(ref hash, this.PrimaryRebate);
				Entity.Hash(ref hash, this.SecondaryRebate);
				Entity.Hash(ref hash, this.NICEarningsToLEL);
				Entity.Hash(ref hash, this.NICEarningsToPT);
				Entity.Hash(ref hash, this.NICEarningsToUAP);
				Entity.Hash(ref hash, this.NICEarningsToUEL);
				Entity.Hash(ref hash, this.TaxCreditsToDate);
				Entity.Hash(ref hash, this.SLRPaidToDate);
				Entity.Hash(ref hash, this.PGLRPaidToDate);
				Entity.Hash(ref hash, this.TaxRefundsWithheldToDate);
				Entity.Hash(ref hash, this.TaxRefundsWithheldPreviousTaxYear);
				Entity.Hash(ref hash, this.HolidayFund);
				Entity.Hash(ref hash, this.DirectorGrossCurrent);
				Entity.Hash(ref hash, this.DirectorEarningsCurrent);
				Entity.Hash(ref hash, this.DirectorEmployeeNICCurrent);
				Entity.Hash(ref hash, this.DirectorEmployerNICCurrent);
				Entity.Hash(ref hash, this.DirectorEmployerRebateCurrent);
				Entity.Hash(ref hash, this.DirectorEmployeeRebateCurrent);
				Entity.Hash(ref hash, this.DirectorNICPrevious1);
				// The bool flags are folded in at their declaration positions alongside the
				// doubles and categories, so a change to a flag alone can change the hash.
				Entity.Hash(ref hash, this.DirectorNICContractedOutPrevious1);
				Entity.Hash(ref hash, this.DirectorGrossPrevious1);
				Entity.Hash(ref hash, this.DirectorEarningsPrevious1);
				Entity.Hash(ref hash, this.DirectorEmployeeNICPrevious1);
				Entity.Hash(ref hash, this.DirectorEmployerNICPrevious1);
				Entity.Hash(ref hash, this.DirectorRebatePrevious1);
				Entity.Hash(ref hash, this.DirectorEmployeeRebatePrevious1);
				Entity.Hash(ref hash, this.DirectorNICPrevious2);
				Entity.Hash(ref hash, this.DirectorNICContractedOutPrevious2);
				Entity.Hash(ref hash, this.DirectorGrossPrevious2);
				Entity.Hash(ref hash, this.DirectorEarningsPrevious2);
				Entity.Hash(ref hash, this.DirectorEmployeeNICPrevious2);
				Entity.Hash(ref hash, this.DirectorEmployerNICPrevious2);
				Entity.Hash(ref hash, this.DirectorEmployerRebatePrevious2);
				Entity.Hash(ref hash, this.DirectorEmployeeRebatePrevious2);
				Entity.Hash(ref hash, this.DirectorNICPrevious3);
				Entity.Hash(ref hash, this.DirectorNICContractedOutPrevious3);
				Entity.Hash(ref hash, this.DirectorGrossPrevious3);
				Entity.Hash(ref hash, this.DirectorEarningsPrevious3);
				Entity.Hash(ref hash, this.DirectorEmployeeNICPrevious3);
				Entity.Hash(ref hash, this.DirectorEmployerNICPrevious3);
				Entity.Hash(ref hash, this.DirectorEmployerRebatePrevious3);
				Entity.Hash(ref hash, this.DirectorEmployeeRebatePrevious3);
				Entity.Hash(ref hash, this.DirectorGrossAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorEarningsAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorEmployeeNICAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorEmployerNICAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorEmployerRebateAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorEmployeeRebateAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorPrimaryRebateAsEmployeeOnly);
				Entity.Hash(ref hash, this.DirectorSecondaryRebateAsEmployeeOnly);
				Entity.Hash(ref hash, this.NICEarningsToLELAsEmployee);
				Entity.Hash(ref hash, this.NICEarningsToPTAsEmployee);
				Entity.Hash(ref hash, this.NICEarningsToUAPAsEmployee);
				Entity.Hash(ref hash, this.NICEarningsToUELAsEmployee);
				Entity.Hash(ref hash, this.DirectorHasAPP);
				Entity.Hash(ref hash, this.TotalLoansRepaidThisYear);
				Entity.Hash(ref hash, this.SPPPaidToDate);
				Entity.Hash(ref hash, this.SPPRecoveredToDate);
				Entity.Hash(ref hash, this.SPPNICCompensationToDate);
				Entity.Hash(ref hash, this.SPPWeeksPaid);
				Entity.Hash(ref hash, this.SPPAWeeksPaid);
				Entity.Hash(ref hash, this.SAPPaidToDate);
				Entity.Hash(ref hash, this.SAPRecoveredToDate);
				Entity.Hash(ref hash, this.SAPNICCompensationToDate);
				Entity.Hash(ref hash, this.SAPWeeksPaid);
				Entity.Hash(ref hash, this.HolidayFundPaidByEmployer);
				Entity.Hash(ref hash, this.WidowOrphans);
				// The current category and its flag are hashed here, after WidowOrphans, matching
				// their position in Clone rather than near the other Current values.
				Entity.Hash(ref hash, this.DirectorsCurrentNICategory);
				Entity.Hash(ref hash, this.DirCurrentContractedOutFlag);
				Entity.Hash(ref hash, this.SalarySacrificeToDate);
				Entity.Hash(ref hash, this.APCAmountTD);
				Entity.Hash(ref hash, this.EmployerAPCAmountTD);
				Entity.Hash(ref hash, this.PensionableHrsTD);
				Entity.Hash(ref hash, this.ShPPPaidTD);
				Entity.Hash(ref hash, this.ShPPWks);
				Entity.Hash(ref hash, this.ShPPRecovdTD);
				Entity.Hash(ref hash, this.ShPPNICCompTD);
				Entity.Hash(ref hash, this.ForeignTaxCreditTD);
				Entity.Hash(ref hash, this.AdjustedTaxPaidTD);
				Entity.Hash(ref hash, this.TotalBiKPaymentTD);
				Entity.Hash(ref hash, this.TotalTaxableBiKPaymentTD);
				Entity.Hash(ref hash, this.TotalNiableBiKPaymentTD);
				Entity.Hash(ref hash, this.DRPaidTD);
				Entity.Hash(ref hash, this.DRNiablePaidTD);
				Entity.Hash(ref hash, this.SPBPPaidTD);
				Entity.Hash(ref hash, this.SPBPRecovdTD);
				Entity.Hash(ref hash, this.SPBPNICCompTD);
				Entity.Hash(ref hash, this.SPBPWks);
				// The result depends on every hashed property, so changing any total while the
				// instance sits in a hash-based collection can leave it under the wrong bucket.
				return hash;
			}
		}
		#endregion Methods

    /// <summary>
    /// Created eagerly, so a new entity has a UID object before anything assigns one. It can still
    /// become null through the UID setter.
    /// </summary>
    private EmployeeCumulativeIdentifier uid = new EmployeeCumulativeIdentifier();

    /// <summary>
    /// Exposed through the general IIdentifier interface but stored as the concrete
    /// EmployeeCumulativeIdentifier type.
    /// </summary>
    public virtual SDK.CrossCutting.IIdentifier UID {
      get {
        return uid;
      }
      // A direct cast: a null value is stored as null, and an IIdentifier of any other type throws
      // InvalidCastException.
      set {
        uid = (EmployeeCumulativeIdentifier)value;
      }
    }

    /// <summary>
    /// One EmployeeIdentifier reused for every Parent read. Its Reference is refreshed from uid on
    /// each get instead of being stored separately.
    /// </summary>
    private EmployeeIdentifier parent = new EmployeeIdentifier();

    /// <summary>
    /// Parent has no storage of its own and is a view of uid.Reference in both directions.
    /// </summary>
    public virtual SDK.CrossCutting.IParentIdentifier Parent {
      get {
        // With a UID present, the parent's Reference is overwritten from it, so a change made on
        // the returned object is lost on the next read. With uid null, the last copied Reference
        // remains.
        if (uid != null) {
          parent.Reference = uid.Reference;
        }
        return parent;
      }
      set {
        // Setting a parent on an entity whose UID was cleared recreates an empty identifier, so
        // the reference always has somewhere to go.
        if (uid == null) {
          uid = new EmployeeCumulativeIdentifier();
        }
        // A null parent stores 0 as the reference. A non-null value that is not an
        // EmployeeIdentifier turns into null under the as cast and throws NullReferenceException
        // when its Reference is read.
        uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
      }
    }

    /// <summary>
    /// Constant true. This entity type is always tied to a parent, and the Parent setter writes its
    /// reference into the UID.
    /// </summary>
    public virtual bool HasParent {
      get {
        return true;
      }
    }

    /// <summary>
    /// Reports the same concrete type that the UID setter casts to, so callers that build
    /// identifiers from this type will pass the cast.
    /// </summary>
    public virtual Type IdentityType {
      get {
        return typeof(EmployeeCumulativeIdentifier);
      }
    }

    /// <summary>
    /// Reports the type that the Parent setter expects, which the as cast requires to read
    /// Reference.
    /// </summary>
    public virtual Type ParentIdentityType {
      get {
        return typeof(EmployeeIdentifier);
      }
    }

    /// <summary>
    /// Iterator method: nothing runs until the result is enumerated, and each enumeration reruns
    /// both checks.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext) {
      // A missing UID is reported first, with the Parent value attached. Validation then goes on
      // to the general checks instead of stopping.
      if (UID == null) {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      // Results from EntityValidator.Validate are yielded one by one in the order it produces
      // them, after any UID result.
      foreach (var result in EntityValidator.Validate(this, validationContext)) {
        yield return result;
      }
    }
  }
}
