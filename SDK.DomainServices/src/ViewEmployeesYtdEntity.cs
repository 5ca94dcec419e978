/*
 * Holds one row of the view_employees_ytd source as a mutable entity. Each property carries an
 * AccessColumnSource attribute naming its column, and the class-level attributes name the table
 * and a metadata class for data annotations. Identity lives in two private identifier fields: a
 * ViewEmployeesYtdIdentifier behind UID and a CompanyIdentifier behind Parent, both created with
 * the instance. The constructor zeroes most numeric columns. Clone copies the column values into a
 * fresh instance, and GetHashCode folds the same column values through Entity.Hash, so the
 * identifiers take part in neither. Validate yields its own check for a missing UID and then
 * passes on everything EntityValidator.Validate reports for the instance.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Maps the class to the view_employees_ytd source. MetadataType lets DataAnnotations-aware
	/// code read validation or display attributes from ViewEmployeesYtdEntityMetadata as if they
	/// were declared on these properties.
	/// </summary>
	[AccessTableSource("view_employees_ytd")]
	[MetadataType(typeof(ViewEmployeesYtdEntityMetadata))]
	public class ViewEmployeesYtdEntity : IDomainEntity, IBaseDomainEntity, IEntity, ICloneable
	{
		/// <summary>
		/// Created with the instance, so UID stays non-null until a caller assigns null to it.
		/// Clone does not copy this field, so a clone starts with a fresh identifier of its own.
		/// </summary>
		private ViewEmployeesYtdIdentifier uid = new ViewEmployeesYtdIdentifier();

		public virtual IIdentifier UID
		{
			get { return uid; }
			// The cast accepts only a ViewEmployeesYtdIdentifier, a subclass of it, or null. Any
			// other IIdentifier throws InvalidCastException. Null is stored as given, and that is
			// the one case Validate reports itself.
			set { uid = (ViewEmployeesYtdIdentifier)value; }
		}
		
		#region Parent

		/// <summary>
		/// The parent key exposed through Parent. Like uid, it is created with the instance and is
		/// neither copied by Clone nor folded into GetHashCode.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		public virtual IParentIdentifier Parent
		{
			// Returns the stored CompanyIdentifier. Nothing in the class reassigns parent after
			// construction, so this getter never returns null.
			get { return parent; }
			set 
			{ 
				// Setting Parent replaces a null uid with a newly constructed
				// ViewEmployeesYtdIdentifier. So after UID = null, an assignment to Parent gives
				// the entity an identifier again and lets the UID check in Validate pass.
				if (uid == null)
				{
					uid = new ViewEmployeesYtdIdentifier();
				}
			}
		}
		
		/// <summary>
		/// Constant: every instance reports a parent, matching the CompanyIdentifier held in
		/// parent.
		/// </summary>
		public virtual Boolean HasParent { get { return true; } }
		
		#endregion

		/// <summary>
		/// These report the runtime types of the two identifier fields for code that works through
		/// the interfaces. They must stay in step with the field types and with the cast in the UID
		/// setter.
		/// </summary>
		public virtual Type IdentityType { get { return typeof(ViewEmployeesYtdIdentifier); } }
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

		/// <summary>
		/// Lazy iterator: nothing runs until a caller enumerates the result. A null UID does not
		/// stop validation; its result comes first and the generic results follow it.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// uid starts non-null, so this branch fires only after null has been assigned through
			// UID and not repaired by the Parent setter.
			if (UID == null)
			{
				// Passes the member name "UID" with its null value, and carries the current Parent
				// identifier alongside, so the result names the failing member.
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			
			// All further rules come from EntityValidator.Validate, which receives this entity and
			// the same context. Each result it yields is passed on unchanged and in its own order.
			foreach (Interfaces.IValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
		}

		/// <summary>
		/// Each column property maps to the column named in its attribute. Most numeric columns are
		/// Double? and start at 0 from the constructor, so a null in one of them after construction
		/// appears only when a caller or loader sets it.
		/// </summary>
		[AccessColumnSource("P45Gross")]
		public virtual Double? P45Gross { get; set; }

		[AccessColumnSource("P45Tax")]
		public virtual Double? P45Tax { get; set; }

		[AccessColumnSource("TaxCreditsTD")]
		public virtual Double? TaxCreditsTD { get; set; }

		[AccessColumnSource("TotalGrossTD")]
		public virtual Double? TotalGrossTD { get; set; }

		[AccessColumnSource("NICGrossTD")]
		public virtual Double? NICGrossTD { get; set; }

		[AccessColumnSource("TaxGrossTD")]
		public virtual Double? TaxGrossTD { get; set; }

		[AccessColumnSource("TotalTaxTD")]
		public virtual Double? TotalTaxTD { get; set; }

		[AccessColumnSource("StdEarnsTD")]
		public virtual Double? StdEarnsTD { get; set; }

		[AccessColumnSource("EmployerNICTD")]
		public virtual Double? EmployerNICTD { get; set; }

		[AccessColumnSource("EmployeeNICTD")]
		public virtual Double? EmployeeNICTD { get; set; }

		[AccessColumnSource("SSPPaidTD")]
		public virtual Double? SSPPaidTD { get; set; }

		[AccessColumnSource("SSPWks")]
		public virtual Double? SSPWks { get; set; }

		[AccessColumnSource("SSPPaid")]
		public virtual Double? SSPPaid { get; set; }

		[AccessColumnSource("SMPPaidTD")]
		public virtual Double? SMPPaidTD { get; set; }

		[AccessColumnSource("SMPRecovdTD")]
		public virtual Double? SMPRecovdTD { get; set; }

		[AccessColumnSource("SMPNICCompTD")]
		public virtual Double? SMPNICCompTD { get; set; }

		[AccessColumnSource("SMPWks")]
		public virtual Double? SMPWks { get; set; }

		[AccessColumnSource("PensnEmployeeTD")]
		public virtual Double? PensnEmployeeTD { get; set; }

		[AccessColumnSource("PensnEmployerTD")]
		public virtual Double? PensnEmployerTD { get; set; }

		[AccessColumnSource("HolPayTD")]
		public virtual Double? HolPayTD { get; set; }

		[AccessColumnSource("NetPayTD")]
		public virtual Double? NetPayTD { get; set; }

		[AccessColumnSource("CashRndBF")]
		public virtual Double? CashRndBF { get; set; }

		[AccessColumnSource("Class1ACars")]
		public virtual Double? Class1ACars { get; set; }

		[AccessColumnSource("Class1AFuel")]
		public virtual Double? Class1AFuel { get; set; }

		[AccessColumnSource("AVCAmountTD")]
		public virtual Double? AVCAmountTD { get; set; }

		[AccessColumnSource("EmployeeAPCAmountTD")]
		public virtual Double? EmployeeAPCAmountTD { get; set; }

		[AccessColumnSource("EmployerAPCAmountTD")]
		public virtual Double? EmployerAPCAmountTD { get; set; }

		[AccessColumnSource("PensionableTD")]
		public virtual Double? PensionableTD { get; set; }

		[AccessColumnSource("QualifyingEarningsTD")]
		public virtual Double? QualifyingEarningsTD { get; set; }

		[AccessColumnSource("GARRADEXPensionableHoursTD")]
		public virtual Double? GARRADEXPensionableHoursTD { get; set; }

		[AccessColumnSource("EmployerRebate")]
		public virtual Double? EmployerRebate { get; set; }

		[AccessColumnSource("EmployeeRebate")]
		public virtual Double? EmployeeRebate { get; set; }

		[AccessColumnSource("NICEarnsToLEL")]
		public virtual Double? NICEarnsToLEL { get; set; }

		[AccessColumnSource("NICEarnsToET")]
		public virtual Double? NICEarnsToET { get; set; }

		[AccessColumnSource("NICEarnsToUAP")]
		public virtual Double? NICEarnsToUAP { get; set; }

		[AccessColumnSource("NICEarnsToUEL")]
		public virtual Double? NICEarnsToUEL { get; set; }

		[AccessColumnSource("SLRPaidTD")]
		public virtual Double? SLRPaidTD { get; set; }

		[AccessColumnSource("PGLRPaidTD")]
		public virtual Double? PGLRPaidTD { get; set; }

		[AccessColumnSource("TaxRefundsWithheldTD")]
		public virtual Double? TaxRefundsWithheldTD { get; set; }

		[AccessColumnSource("TaxRefundsWithheldPrev")]
		public virtual Double? TaxRefundsWithheldPrev { get; set; }

		[AccessColumnSource("HolidayFund")]
		public virtual Double? HolidayFund { get; set; }

		/// <summary>
		/// The four DirNICat strings (Current and Prv1 to Prv3) are not set by the constructor and
		/// start as null. Clone copies them and GetHashCode includes them.
		/// </summary>
		[AccessColumnSource("DirNICatCurrent")]
		public virtual String DirNICatCurrent { get; set; }

		[AccessColumnSource("DirGrossCur")]
		public virtual Double? DirGrossCur { get; set; }

		[AccessColumnSource("DirEarnsCur")]
		public virtual Double? DirEarnsCur { get; set; }

		[AccessColumnSource("DirEENICCur")]
		public virtual Double? DirEENICCur { get; set; }

		[AccessColumnSource("DirERNICCur")]
		public virtual Double? DirERNICCur { get; set; }

		[AccessColumnSource("DirERRebateCur")]
		public virtual Double? DirERRebateCur { get; set; }

		[AccessColumnSource("DirEERebateCur")]
		public virtual Double? DirEERebateCur { get; set; }

		[AccessColumnSource("DirNICatPrv1")]
		public virtual String DirNICatPrv1 { get; set; }

		[AccessColumnSource("DirGrossPrv1")]
		public virtual Double? DirGrossPrv1 { get; set; }

		[AccessColumnSource("DirEarnsPrv1")]
		public virtual Double? DirEarnsPrv1 { get; set; }

		[AccessColumnSource("DirEENICPrv1")]
		public virtual Double? DirEENICPrv1 { get; set; }

		[AccessColumnSource("DirERNICPrv1")]
		public virtual Double? DirERNICPrv1 { get; set; }

		[AccessColumnSource("DirERRebatePrv1")]
		public virtual Double? DirERRebatePrv1 { get; set; }

		[AccessColumnSource("DirEERebatePrv1")]
		public virtual Double? DirEERebatePrv1 { get; set; }

		[AccessColumnSource("DirNICatPrv2")]
		public virtual String DirNICatPrv2 { get; set; }

		[AccessColumnSource("DirGrossPrv2")]
		public virtual Double? DirGrossPrv2 { get; set; }

		[AccessColumnSource("DirEarnsPrv2")]
		public virtual Double? DirEarnsPrv2 { get; set; }

		[AccessColumnSource("DirEENICPrv2")]
		public virtual Double? DirEENICPrv2 { get; set; }

		[AccessColumnSource("DirERNICPrv2")]
		public virtual Double? DirERNICPrv2 { get; set; }

		[AccessColumnSource("DirERRebatePrv2")]
		public virtual Double? DirERRebatePrv2 { get; set; }

		[AccessColumnSource("DirEERebatePrv2")]
		public virtual Double? DirEERebatePrv2 { get; set; }

		[AccessColumnSource("DirNICatPrv3")]
		public virtual String DirNICatPrv3 { get; set; }

		[AccessColumnSource("DirGrossPrv3")]
		public virtual Double? DirGrossPrv3 { get; set; }

		[AccessColumnSource("DirEarnsPrv3")]
		public virtual Double? DirEarnsPrv3 { get; set; }

		[AccessColumnSource("DirEENICPrv3")]
		public virtual Double? DirEENICPrv3 { get; set; }

		[AccessColumnSource("DirERNICPrv3")]
		public virtual Double? DirERNICPrv3 { get; set; }

		[AccessColumnSource("DirERRebatePrv3")]
		public virtual Double? DirERRebatePrv3 { get; set; }

		[AccessColumnSource("DirEERebatePrv3")]
		public virtual Double? DirEERebatePrv3 { get; set; }

		[AccessColumnSource("DirGrossAsEE")]
		public virtual Double? DirGrossAsEE { get; set; }

		[AccessColumnSource("DirEarnsAsEE")]
		public virtual Double? DirEarnsAsEE { get; set; }

		[AccessColumnSource("DirEENICAsEE")]
		public virtual Double? DirEENICAsEE { get; set; }

		[AccessColumnSource("DirERNICAsEE")]
		public virtual Double? DirERNICAsEE { get; set; }

		[AccessColumnSource("DirERRebateAsEE")]
		public virtual Double? DirERRebateAsEE { get; set; }

		[AccessColumnSource("DirEERebateAsEE")]
		public virtual Double? DirEERebateAsEE { get; set; }

		[AccessColumnSource("NICEarnsToLELAsEE")]
		public virtual Double? NICEarnsToLELAsEE { get; set; }

		[AccessColumnSource("NICEarnsToETAsEE")]
		public virtual Double? NICEarnsToETAsEE { get; set; }

		[AccessColumnSource("NICEarnsToUAPAsEE")]
		public virtual Double? NICEarnsToUAPAsEE { get; set; }

		[AccessColumnSource("NICEarnsToUELAsEE")]
		public virtual Double? NICEarnsToUELAsEE { get; set; }

		/// <summary>
		/// Int32? rather than Double?, and not set by the constructor, so a new entity holds null
		/// here rather than 0.
		/// </summary>
		[AccessColumnSource("DirHasAPP")]
		public virtual Int32? DirHasAPP { get; set; }

		[AccessColumnSource("TotLoans")]
		public virtual Double? TotLoans { get; set; }

		[AccessColumnSource("SPPPaidTD")]
		public virtual Double? SPPPaidTD { get; set; }

		[AccessColumnSource("SPPRecovdTD")]
		public virtual Double? SPPRecovdTD { get; set; }

		[AccessColumnSource("SPPNICCompTD")]
		public virtual Double? SPPNICCompTD { get; set; }

		[AccessColumnSource("SPPWks")]
		public virtual Double? SPPWks { get; set; }

		[AccessColumnSource("ShPPPaidTD")]
		public virtual Double? ShPPPaidTD { get; set; }

		[AccessColumnSource("ShPPRecovdTD")]
		public virtual Double? ShPPRecovdTD { get; set; }

		[AccessColumnSource("ShPPNICCompTD")]
		public virtual Double? ShPPNICCompTD { get; set; }

		[AccessColumnSource("ShPPWks")]
		public virtual Double? ShPPWks { get; set; }

		[AccessColumnSource("SPPAWks")]
		public virtual Double? SPPAWks { get; set; }

		[AccessColumnSource("SAPPaidTD")]
		public virtual Double? SAPPaidTD { get; set; }

		[AccessColumnSource("SAPRecovdTD")]
		public virtual Double? SAPRecovdTD { get; set; }

		[AccessColumnSource("SAPNICCompTD")]
		public virtual Double? SAPNICCompTD { get; set; }

		[AccessColumnSource("SAPWks")]
		public virtual Double? SAPWks { get; set; }

		/// <summary>
		/// The only non-nullable column. When unset it holds default(DateTime), which is
		/// DateTime.MinValue, and that value is still copied by Clone and hashed.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// Int32? left unset by the constructor, so a new entity has null here.
		/// </summary>
		[AccessColumnSource("TaxYearStart")]
		public virtual Int32? TaxYearStart { get; set; }

		[AccessColumnSource("HolidayFundPaidByEmployer")]
		public virtual Double? HolidayFundPaidByEmployer { get; set; }

		[AccessColumnSource("WidowOrphans")]
		public virtual Double? WidowOrphans { get; set; }

		/// <summary>
		/// Not zeroed by the constructor, so a new entity reads null here. The same holds for
		/// SalarySacrificeDeductionAmountTD.
		/// </summary>
		[AccessColumnSource("EmployerCostTD")]
		public virtual Double? EmployerCostTD { get; set; }

		[AccessColumnSource("SalarySacrificeTD")]
		public virtual Double? SalarySacrificeTD { get; set; }

		[AccessColumnSource("SalarySacrificeDeductionAmountTD")]
		public virtual Double? SalarySacrificeDeductionAmountTD { get; set; }

		[AccessColumnSource("ForeignTaxCreditTD")]
		public virtual Double? ForeignTaxCreditTD { get; set; }

		[AccessColumnSource("AdjustedTaxPaidTD")]
		public virtual Double? AdjustedTaxPaidTD { get; set; }

		[AccessColumnSource("TotalBiKPaymentTD")]
		public virtual Double? TotalBiKPaymentTD { get; set; }

		[AccessColumnSource("TotalTaxableBiKPaymentTD")]
		public virtual Double? TotalTaxableBiKPaymentTD { get; set; }

		[AccessColumnSource("TotalNiableBiKPaymentTD")]
		public virtual Double? TotalNiableBiKPaymentTD { get; set; }

		[AccessColumnSource("DRPaidTD")]
		public virtual Double? DRPaidTD { get; set; }

		[AccessColumnSource("DRNiablePaidTD")]
		public virtual Double? DRNiablePaidTD { get; set; }

		/// <summary>
		/// Int32? set to 0 by the constructor. Like every column, it is copied by Clone and hashed.
		/// </summary>
		[AccessColumnSource("UserID")]
		public virtual Int32? UserID { get; set; }

		/// <summary>
		/// Sets each numeric column to zero except DirHasAPP, TaxYearStart, EmployerCostTD and
		/// SalarySacrificeDeductionAmountTD. The strings and EndOfTaxYear keep their type defaults.
		/// Clone calls this constructor and then overwrites every column, so these defaults never
		/// reach a clone.
		/// </summary>
		public ViewEmployeesYtdEntity()
		{
			// 0L is a long literal. C# converts it implicitly to double, so each of these
			// assignments stores 0.0 wrapped in Double?.
			P45Gross = 0L;
			P45Tax = 0L;
			TaxCreditsTD = 0L;
			TotalGrossTD = 0L;
			NICGrossTD = 0L;
			TaxGrossTD = 0L;
			TotalTaxTD = 0L;
			StdEarnsTD = 0L;
			EmployerNICTD = 0L;
			EmployeeNICTD = 0L;
			SSPPaidTD = 0L;
			SSPWks = 0L;
			SSPPaid = 0L;
			SMPPaidTD = 0L;
			SMPRecovdTD = 0L;
			SMPNICCompTD = 0L;
			SMPWks = 0L;
			PensnEmployeeTD = 0L;
			PensnEmployerTD = 0L;
			HolPayTD = 0L;
			NetPayTD = 0L;
			CashRndBF = 0L;
			Class1ACars = 0L;
			Class1AFuel = 0L;
			AVCAmountTD = 0L;
			EmployeeAPCAmountTD = 0L;
			EmployerAPCAmountTD = 0L;
			PensionableTD = 0L;
			QualifyingEarningsTD = 0L;
			GARRADEXPensionableHoursTD = 0L;
			EmployerRebate = 0L;
			EmployeeRebate = 0L;
			NICEarnsToLEL = 0L;
			NICEarnsToET = 0L;
			NICEarnsToUAP = 0L;
			NICEarnsToUEL = 0L;
			SLRPaidTD = 0L;
			PGLRPaidTD = 0L;
			TaxRefundsWithheldTD = 0L;
			TaxRefundsWithheldPrev = 0L;
			HolidayFund = 0L;
			DirGrossCur = 0L;
			DirEarnsCur = 0L;
			DirEENICCur = 0L;
			DirERNICCur = 0L;
			DirERRebateCur = 0L;
			DirEERebateCur = 0L;
			DirGrossPrv1 = 0L;
			DirEarnsPrv1 = 0L;
			DirEENICPrv1 = 0L;
			DirERNICPrv1 = 0L;
			DirERRebatePrv1 = 0L;
			DirEERebatePrv1 = 0L;
			DirGrossPrv2 = 0L;
			DirEarnsPrv2 = 0L;
			DirEENICPrv2 = 0L;
			DirERNICPrv2 = 0L;
			DirERRebatePrv2 = 0L;
			DirEERebatePrv2 = 0L;
			DirGrossPrv3 = 0L;
			DirEarnsPrv3 = 0L;
			DirEENICPrv3 = 0L;
			DirERNICPrv3 = 0L;
			DirERRebatePrv3 = 0L;
			DirEERebatePrv3 = 0L;
			DirGrossAsEE = 0L;
			DirEarnsAsEE = 0L;
			DirEENICAsEE = 0L;
			DirERNICAsEE = 0L;
			DirERRebateAsEE = 0L;
			DirEERebateAsEE = 0L;
			NICEarnsToLELAsEE = 0L;
			NICEarnsToETAsEE = 0L;
			NICEarnsToUAPAsEE = 0L;
			NICEarnsToUELAsEE = 0L;
			TotLoans = 0L;
			SPPPaidTD = 0L;
			SPPRecovdTD = 0L;
			SPPNICCompTD = 0L;
			SPPWks = 0L;
			ShPPPaidTD = 0L;
			ShPPRecovdTD = 0L;
			ShPPNICCompTD = 0L;
			ShPPWks = 0L;
			SPPAWks = 0L;
			SAPPaidTD = 0L;
			SAPRecovdTD = 0L;
			SAPNICCompTD = 0L;
			SAPWks = 0L;
			HolidayFundPaidByEmployer = 0L;
			WidowOrphans = 0L;
			SalarySacrificeTD = 0L;
			ForeignTaxCreditTD = 0L;
			AdjustedTaxPaidTD = 0L;
			TotalBiKPaymentTD = 0L;
			TotalTaxableBiKPaymentTD = 0L;
			TotalNiableBiKPaymentTD = 0L;
			DRPaidTD = 0L;
			DRNiablePaidTD = 0L;
			// An int literal, since UserID is Int32?. For example, a new entity has UserID 0,
			// TaxYearStart null and P45Gross 0.0.
			UserID = 0;
		}

		/// <summary>
		/// Builds a new instance with the parameterless constructor and copies every column
		/// property through an object initializer. The copy is shallow, but every column is a value
		/// type or a string, so no mutable state is shared. UID and Parent are not carried over:
		/// the clone holds its own newly created identifiers.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewEmployeesYtdEntity
			{
				P45Gross = this.P45Gross
				,P45Tax = this.P45Tax
				,TaxCreditsTD = this.TaxCreditsTD
				,TotalGrossTD = this.TotalGrossTD
				,NICGrossTD = this.NICGrossTD
				,TaxGrossTD = this.TaxGrossTD
				,TotalTaxTD = this.TotalTaxTD
				,StdEarnsTD = this.StdEarnsTD
				,EmployerNICTD = this.EmployerNICTD
				,EmployeeNICTD = this.EmployeeNICTD
				,SSPPaidTD = this.SSPPaidTD
				,SSPWks = this.SSPWks
				,SSPPaid = this.SSPPaid
				,SMPPaidTD = this.SMPPaidTD
				,SMPRecovdTD = this.SMPRecovdTD
				,SMPNICCompTD = this.SMPNICCompTD
				,SMPWks = this.SMPWks
				,PensnEmployeeTD = this.PensnEmployeeTD
				,PensnEmployerTD = this.PensnEmployerTD
				,HolPayTD = this.HolPayTD
				,NetPayTD = this.NetPayTD
				,CashRndBF = this.CashRndBF
				,Class1ACars = this.Class1ACars
				,Class1AFuel = this.Class1AFuel
				,AVCAmountTD = this.AVCAmountTD
				,EmployeeAPCAmountTD = this.EmployeeAPCAmountTD
				,EmployerAPCAmountTD = this.EmployerAPCAmountTD
				,PensionableTD = this.PensionableTD
				,QualifyingEarningsTD = this.QualifyingEarningsTD
				,GARRADEXPensionableHoursTD = this.GARRADEXPensionableHoursTD
				,EmployerRebate = this.EmployerRebate
				,EmployeeRebate = this.EmployeeRebate
				,NICEarnsToLEL = this.NICEarnsToLEL
				,NICEarnsToET = this.NICEarnsToET
				,NICEarnsToUAP = this.NICEarnsToUAP
				,NICEarnsToUEL = this.NICEarnsToUEL
				,SLRPaidTD = this.SLRPaidTD
				,PGLRPaidTD = this.PGLRPaidTD
				,TaxRefundsWithheldTD = this.TaxRefundsWithheldTD
				,TaxRefundsWithheldPrev = this.TaxRefundsWithheldPrev
				,HolidayFund = this.HolidayFund
				,DirNICatCurrent = this.DirNICatCurrent
				,DirGrossCur = this.DirGrossCur
				,DirEarnsCur = this.DirEarnsCur
				,DirEENICCur = this.DirEENICCur
				,DirERNICCur = this.DirERNICCur
				,DirERRebateCur = this.DirERRebateCur
				,DirEERebateCur = this.DirEERebateCur
				,DirNICatPrv1 = this.DirNICatPrv1
				,DirGrossPrv1 = this.DirGrossPrv1
				,DirEarnsPrv1 = this.DirEarnsPrv1
				,DirEENICPrv1 = this.DirEENICPrv1
				,DirERNICPrv1 = this.DirERNICPrv1
				,DirERRebatePrv1 = this.DirERRebatePrv1
				,DirEERebatePrv1 = this.DirEERebatePrv1
				,DirNICatPrv2 = this.DirNICatPrv2
				,DirGrossPrv2 = this.DirGrossPrv2
				,DirEarnsPrv2 = this.DirEarnsPrv2
				,DirEENICPrv2 = this.DirEENICPrv2
				,DirERNICPrv2 = this.DirERNICPrv2
				,DirERRebatePrv2 = this.DirERRebatePrv2
				,DirEERebatePrv2 = this.DirEERebatePrv2
				,DirNICatPrv3 = this.DirNICatPrv3
				,DirGrossPrv3 = this.DirGrossPrv3
				,DirEarnsPrv3 = this.DirEarnsPrv3
				,DirEENICPrv3 = this.DirEENICPrv3
				,DirERNICPrv3 = this.DirERNICPrv3
				,DirERRebatePrv3 = this.DirERRebatePrv3
				,DirEERebatePrv3 = this.DirEERebatePrv3
				,DirGrossAsEE = this.DirGrossAsEE
				,DirEarnsAsEE = this.DirEarnsAsEE
				,DirEENICAsEE = this.DirEENICAsEE
				,DirERNICAsEE = this.DirERNICAsEE
				,DirERRebateAsEE = this.DirERRebateAsEE
				,DirEERebateAsEE = this.DirEERebateAsEE
				,NICEarnsToLELAsEE = this.NICEarnsToLELAsEE
				,NICEarnsToETAsEE = this.NICEarnsToETAsEE
				,NICEarnsToUAPAsEE = this.NICEarnsToUAPAsEE
				,NICEarnsToUELAsEE = this.NICEarnsToUELAsEE
				,DirHasAPP = this.DirHasAPP
				,TotLoans = this.TotLoans
				,SPPPaidTD = this.SPPPaidTD
				,SPPRecovdTD = this.SPPRecovdTD
				,SPPNICCompTD = this.SPPNICCompTD
				,SPPWks = this.SPPWks
				,ShPPPaidTD = this.ShPPPaidTD
				,ShPPRecovdTD = this.ShPPRecovdTD
				,ShPPNICCompTD = this.ShPPNICCompTD
				,ShPPWks = this.ShPPWks
				,SPPAWks = this.SPPAWks
				,SAPPaidTD = this.SAPPaidTD
				,SAPRecovdTD = this.SAPRecovdTD
				,SAPNICCompTD = this.SAPNICCompTD
				,SAPWks = this.SAPWks
				,EndOfTaxYear = this.EndOfTaxYear
				,TaxYearStart = this.TaxYearStart
				,HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer
				,WidowOrphans = this.WidowOrphans
				,EmployerCostTD = this.EmployerCostTD
				,SalarySacrificeTD = this.SalarySacrificeTD
				,SalarySacrificeDeductionAmountTD = this.SalarySacrificeDeductionAmountTD
				,ForeignTaxCreditTD = this.ForeignTaxCreditTD
				,AdjustedTaxPaidTD = this.AdjustedTaxPaidTD
				,TotalBiKPaymentTD = this.TotalBiKPaymentTD
				,TotalTaxableBiKPaymentTD = this.TotalTaxableBiKPaymentTD
				,TotalNiableBiKPaymentTD = this.TotalNiableBiKPaymentTD
				,DRPaidTD = this.DRPaidTD
				,DRNiablePaidTD = this.DRNiablePaidTD
				,UserID = this.UserID
			};
		} 

		/// <summary>
		/// Starts from the seed 37 and passes hash by ref to Entity.Hash once per column property.
		/// uid and parent are left out, so two entities with equal columns but different
		/// identifiers share a hash. Every input is a settable property, so changing a column after
		/// the entity is stored in a hash-based collection leaves it under its old hash, and the
		/// collection can no longer find it.
		/// </summary>
		public override int GetHashCode()
		{
			Int32 hash = 37;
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
			Entity.Hash(ref hash, GARRADEXPensionableHoursTD);
			Entity.Hash(ref hash, EmployerRebate);
			Entity.Hash(ref hash, EmployeeRebate);
			Entity.Hash(ref hash, NICEarnsToLEL);
			Entity.Hash(ref hash, NICEarnsToET);
			Entity.Hash(ref hash, NICEarnsToUAP);
			Entity.Hash(ref hash, NICEarnsToUEL);
			Entity.Hash(ref hash, SLRPaidTD);
			Entity.Hash(ref hash, PGLRPaidTD);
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
			Entity.Hash(ref hash, ShPPPaidTD);
			Entity.Hash(ref hash, ShPPRecovdTD);
			Entity.Hash(ref hash, ShPPNICCompTD);
			Entity.Hash(ref hash, ShPPWks);
			Entity.Hash(ref hash, SPPAWks);
			Entity.Hash(ref hash, SAPPaidTD);
			Entity.Hash(ref hash, SAPRecovdTD);
			Entity.Hash(ref hash, SAPNICCompTD);
			Entity.Hash(ref hash, SAPWks);
			Entity.Hash(ref hash, EndOfTaxYear);
			Entity.Hash(ref hash, TaxYearStart);
			Entity.Hash(ref hash, HolidayFundPaidByEmployer);
			Entity.Hash(ref hash, WidowOrphans);
			Entity.Hash(ref hash, EmployerCostTD);
			Entity.Hash(ref hash, SalarySacrificeTD);
			Entity.Hash(ref hash, SalarySacrificeDeductionAmountTD);
			Entity.Hash(ref hash, ForeignTaxCreditTD);
			Entity.Hash(ref hash, AdjustedTaxPaidTD);
			Entity.Hash(ref hash, TotalBiKPaymentTD);
			Entity.Hash(ref hash, TotalTaxableBiKPaymentTD);
			Entity.Hash(ref hash, TotalNiableBiKPaymentTD);
			Entity.Hash(ref hash, DRPaidTD);
			Entity.Hash(ref hash, DRNiablePaidTD);
			// The last input. A column added to the class needs a matching call here, as well as a
			// copy in Clone, or it will not affect the hash.
			Entity.Hash(ref hash, UserID);
			return hash;
		}
	}
}
