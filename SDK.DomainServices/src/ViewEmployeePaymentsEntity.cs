/*
 * Maps rows of view_employeepayments onto a flat entity with one property per column, bound by
 * AccessColumnSource. Its UID is a ViewEmployeePaymentsIdentifier keyed by Reference and Instance,
 * and its Parent is a CompanyIdentifier created with the entity. Validate checks for a UID and
 * then streams EntityValidator's results. Clone and GetHashCode cover the same column properties
 * in the same order but not UID or Parent, so a cloned entity carries a zeroed identifier rather
 * than the source's key. Adding a column means adding it to Clone and GetHashCode as well.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;


using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// Buddy class named by the entity's MetadataType attribute; with no members it adds no
	/// annotations.
	/// </summary>
	public class ViewEmployeePaymentsEntityMetadata
	{
	}
}

namespace SDK.DomainServices
{
	/// <summary>
	/// The table source names the view that the property column names below are read from.
	/// </summary>
	[MetadataType(typeof(ViewEmployeePaymentsEntityMetadata))]
	[AccessTableSource("view_employeepayments")]
	public class ViewEmployeePaymentsEntity : IDomainEntity
	{
		// Implementation of: IDomainEntity
		private ViewEmployeePaymentsIdentifier uid = new ViewEmployeePaymentsIdentifier();
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			
			set
			{
				// Casts to ViewEmployeePaymentsIdentifier, so another IIdentifier type throws
				// InvalidCastException; null is stored as null.
				this.uid = (ViewEmployeePaymentsIdentifier)value;
			}
		}

		// Implementation of: IDomainEntity
		private CompanyIdentifier parent = new CompanyIdentifier();
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			
			// The value assigned is discarded; this only replaces a null uid with a fresh
			// identifier whose Reference and Instance are 0, and Parent keeps returning the
			// original CompanyIdentifier.
			set
			{			
				if(this.uid == null)
				{
					this.uid = new ViewEmployeePaymentsIdentifier();
				}
			}
		}

		// Implementation of: IDomainEntity
		public virtual bool HasParent
		{
			get
			{
				// Always true, with ParentIdentityType fixed to CompanyIdentifier below.
				return true;
			}
		}

		// Implementation of: IDomainEntity
		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewEmployeePaymentsIdentifier);
			}
		}

		// Implementation of: IDomainEntity
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		// Implementation of: IEntity
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Runs only once the returned sequence is enumerated, because Validate is an iterator;
			// the UID message comes before any EntityValidator result.
			if(this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			
			foreach(var result in EntityValidator.Validate(this, validationContext))
			{			
				yield return result;
			}
		}
	
		/// <summary>
		/// Amount, rate, hours and multiplier columns start at 0 and Status starts as "Variable",
		/// which satisfies its minimum length of 1. The nullable int columns are not set, so
		/// TaxFlag, NICFlag, InUse, AutoAdv, BIKFlag and the like start null, as do EndOfTaxYear,
		/// Description, VarianceTypeText and MultiplierDesc. A new entity therefore has HrsNo 0 and
		/// Status "Variable" but TaxFlag null.
		/// </summary>
		public ViewEmployeePaymentsEntity()
		{
			this.PaymentReference = 0;
			this.DefaultHrsNo = 0;
			this.DefaultRateAmt = 0;
			this.HrsNoCur = 0;
			this.HrsNoHol = 0;
			this.RateAmtCur = 0;
			this.RateAmtHol = 0;
			this.AmtCur = 0;
			this.AmtHol = 0;
			this.AmtTotal = 0;
			this.DefaultFactorMultiplier = 0;
			this.FactorMultiplierCur = 0;
			this.FactorMultiplierHol = 0;
			this.RateAmtPreAdjust = 0;
			this.ValueTD = 0;
			this.Status = "Variable";
			this.HrsNo = 0;
			this.RateAmt = 0;
			this.CustomReportOrder = 0;
			this.BatchOrderWeekly = 0;
			this.BatchOrderTwoWeekly = 0;
			this.BatchOrderFourWeekly = 0;
			this.BatchOrderMonthly = 0;
			this.ERPays = 0;
			this.VarianceType = 0;
			this.VarianceAmount = 0;
			this.BasePaymentRef = 0;
			this.PaymentType = 0;
			this.TrivialReason = 0;
		}


		/// <summary>
		/// The only non-nullable column; it is separate from the identifier's Reference and Clone
		/// does not carry the UID, so keep them in step by hand if both matter.
		/// </summary>
		[AccessColumnSource("PaymentReference")]
		public virtual int PaymentReference
		{
			get;
			set;
		}

		[AccessColumnSource("DefaultHrsNo")]
		public virtual Nullable<double> DefaultHrsNo
		{
			get;
			set;
		}

		[AccessColumnSource("DefaultRateAmt")]
		public virtual Nullable<double> DefaultRateAmt
		{
			get;
			set;
		}

		[AccessColumnSource("HrsNoCur")]
		public virtual Nullable<double> HrsNoCur
		{
			get;
			set;
		}

		[AccessColumnSource("HrsNoHol")]
		public virtual Nullable<double> HrsNoHol
		{
			get;
			set;
		}

		[AccessColumnSource("RateAmtCur")]
		public virtual Nullable<double> RateAmtCur
		{
			get;
			set;
		}

		[AccessColumnSource("RateAmtHol")]
		public virtual Nullable<double> RateAmtHol
		{
			get;
			set;
		}

		[AccessColumnSource("AmtCur")]
		public virtual Nullable<double> AmtCur
		{
			get;
			set;
		}

		[AccessColumnSource("AmtHol")]
		public virtual Nullable<double> AmtHol
		{
			get;
			set;
		}

		[AccessColumnSource("AmtTotal")]
		public virtual Nullable<double> AmtTotal
		{
			get;
			set;
		}

		[AccessColumnSource("DefaultFactorMultiplier")]
		public virtual Nullable<double> DefaultFactorMultiplier
		{
			get;
			set;
		}

		[AccessColumnSource("FactorMultiplierCur")]
		public virtual Nullable<double> FactorMultiplierCur
		{
			get;
			set;
		}

		[AccessColumnSource("FactorMultiplierHol")]
		public virtual Nullable<double> FactorMultiplierHol
		{
			get;
			set;
		}

		/// <summary>
		/// No default is set, so InUse is null until data is loaded or a value is assigned.
		/// </summary>
		[AccessColumnSource("InUse")]
		public virtual Nullable<int> InUse
		{
			get;
			set;
		}

		[AccessColumnSource("RateAmtPreAdjust")]
		public virtual Nullable<double> RateAmtPreAdjust
		{
			get;
			set;
		}

		[AccessColumnSource("ValueTD")]
		public virtual Nullable<double> ValueTD
		{
			get;
			set;
		}

		/// <summary>
		/// Null on a new entity; Clone copies it and GetHashCode folds it in like the other
		/// columns.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual Nullable<DateTime> EndOfTaxYear
		{
			get;
			set;
		}

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Status")]
		public virtual string Status
		{
			get;
			set;
		}

		/// <summary>
		/// Unlike Status, Description has no constructor default, so it starts null; StringLength
		/// does not reject null.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Description")]
		public virtual string Description
		{
			get;
			set;
		}

		[AccessColumnSource("HrsNo")]
		public virtual Nullable<double> HrsNo
		{
			get;
			set;
		}

		[AccessColumnSource("RateAmt")]
		public virtual Nullable<double> RateAmt
		{
			get;
			set;
		}

		/// <summary>
		/// Flags here are nullable ints rather than bools, so null, 0 and any other value are
		/// distinct states, and null is what a new entity holds.
		/// </summary>
		[AccessColumnSource("TaxFlag")]
		public virtual Nullable<int> TaxFlag
		{
			get;
			set;
		}

		[AccessColumnSource("NICFlag")]
		public virtual Nullable<int> NICFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PensnFlag")]
		public virtual Nullable<int> PensnFlag
		{
			get;
			set;
		}

		[AccessColumnSource("CCAEOFlag")]
		public virtual Nullable<int> CCAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("CTAEOFlag")]
		public virtual Nullable<int> CTAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("OtherAttachFlag")]
		public virtual Nullable<int> OtherAttachFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable short, set to 0 by the constructor, unlike the neighbouring int flags.
		/// </summary>
		[AccessColumnSource("CustomReportOrder")]
		public virtual Nullable<short> CustomReportOrder
		{
			get;
			set;
		}

		[AccessColumnSource("AVCFlag")]
		public virtual Nullable<int> AVCFlag
		{
			get;
			set;
		}

		[AccessColumnSource("APCFlag")]
		public virtual Nullable<int> APCFlag
		{
			get;
			set;
		}

		[AccessColumnSource("IncludePensionableHoursFlag")]
		public virtual Nullable<int> IncludePensionableHoursFlag
		{
			get;
			set;
		}

		/// <summary>
		/// One ordering value per pay frequency; all four start at 0 and are independent of each
		/// other.
		/// </summary>
		[AccessColumnSource("BatchOrderWeekly")]
		public virtual Nullable<short> BatchOrderWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderTwoWeekly")]
		public virtual Nullable<short> BatchOrderTwoWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderFourWeekly")]
		public virtual Nullable<short> BatchOrderFourWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderMonthly")]
		public virtual Nullable<short> BatchOrderMonthly
		{
			get;
			set;
		}

		[AccessColumnSource("AutoAdv")]
		public virtual Nullable<int> AutoAdv
		{
			get;
			set;
		}

		[AccessColumnSource("HolidayAccrual")]
		public virtual Nullable<int> HolidayAccrual
		{
			get;
			set;
		}

		[AccessColumnSource("ClearYE")]
		public virtual Nullable<int> ClearYE
		{
			get;
			set;
		}

		[AccessColumnSource("Inc12Week")]
		public virtual Nullable<int> Inc12Week
		{
			get;
			set;
		}

		[AccessColumnSource("ERPays")]
		public virtual Nullable<short> ERPays
		{
			get;
			set;
		}

		[AccessColumnSource("IncForVariance")]
		public virtual Nullable<int> IncForVariance
		{
			get;
			set;
		}

		/// <summary>
		/// VarianceType, VarianceAmount and VarianceTypeText are separate columns; nothing here
		/// keeps the text consistent with the numeric type.
		/// </summary>
		[AccessColumnSource("VarianceType")]
		public virtual Nullable<int> VarianceType
		{
			get;
			set;
		}

		[AccessColumnSource("VarianceAmount")]
		public virtual Nullable<double> VarianceAmount
		{
			get;
			set;
		}

		/// <summary>
		/// Carries no StringLength attribute, so no length rule is declared for it, and it starts
		/// null.
		/// </summary>
		[AccessColumnSource("VarianceTypeText")]
		public virtual string VarianceTypeText
		{
			get;
			set;
		}

		[AccessColumnSource("BasePaymentRef")]
		public virtual Nullable<int> BasePaymentRef
		{
			get;
			set;
		}

		[AccessColumnSource("MultiplierDesc")]
		public virtual string MultiplierDesc
		{
			get;
			set;
		}

		[AccessColumnSource("IncForTimesheets")]
		public virtual Nullable<int> IncForTimesheets
		{
			get;
			set;
		}

		[AccessColumnSource("IncludeInSalarySacrifice")]
		public virtual Nullable<int> IncludeInSalarySacrifice
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable int here, with no constructor default, so it starts null.
		/// </summary>
		[AccessColumnSource("BIKFlag")]
		public virtual Nullable<int> BIKFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PaymentType")]
		public virtual Nullable<short> PaymentType
		{
			get;
			set;
		}

		[AccessColumnSource("TrivialReason")]
		public virtual Nullable<short> TrivialReason
		{
			get;
			set;
		}

		[AccessColumnSource("UncrystallisedFundsFlag")]
		public virtual Nullable<int> UncrystallisedFundsFlag
		{
			get;
			set;
		}

		[AccessColumnSource("DRFlag")]
		public virtual Nullable<int> DRFlag
		{
			get;
			set;
		}
		
		/// <summary>
		/// Copies every column property; UID and Parent are left as the clone's own fresh
		/// identifiers, so the copy's key is Reference 0 and Instance 0.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewEmployeePaymentsEntity
			{
				PaymentReference = this.PaymentReference,
				DefaultHrsNo = this.DefaultHrsNo,
				DefaultRateAmt = this.DefaultRateAmt,
				HrsNoCur = this.HrsNoCur,
				HrsNoHol = this.HrsNoHol,
				RateAmtCur = this.RateAmtCur,
				RateAmtHol = this.RateAmtHol,
				AmtCur = this.AmtCur,
				AmtHol = this.AmtHol,
				AmtTotal = this.AmtTotal,
				DefaultFactorMultiplier = this.DefaultFactorMultiplier,
				FactorMultiplierCur = this.FactorMultiplierCur,
				FactorMultiplierHol = this.FactorMultiplierHol,
				InUse = this.InUse,
				RateAmtPreAdjust = this.RateAmtPreAdjust,
				ValueTD = this.ValueTD,
				EndOfTaxYear = this.EndOfTaxYear,
				Status = this.Status,
				Description = this.Description,
				HrsNo = this.HrsNo,
				RateAmt = this.RateAmt,
				TaxFlag = this.TaxFlag,
				NICFlag = this.NICFlag,
				PensnFlag = this.PensnFlag,
				CCAEOFlag = this.CCAEOFlag,
				CTAEOFlag = this.CTAEOFlag,
				OtherAttachFlag = this.OtherAttachFlag,
				CustomReportOrder = this.CustomReportOrder,
				AVCFlag = this.AVCFlag,
				APCFlag = this.APCFlag,
				IncludePensionableHoursFlag = this.IncludePensionableHoursFlag,
				BatchOrderWeekly = this.BatchOrderWeekly,
				BatchOrderTwoWeekly = this.BatchOrderTwoWeekly,
				BatchOrderFourWeekly = this.BatchOrderFourWeekly,
				BatchOrderMonthly = this.BatchOrderMonthly,
				AutoAdv = this.AutoAdv,
				HolidayAccrual = this.HolidayAccrual,
				ClearYE = this.ClearYE,
				Inc12Week = this.Inc12Week,
				ERPays = this.ERPays,
				IncForVariance = this.IncForVariance,
				VarianceType = this.VarianceType,
				VarianceAmount = this.VarianceAmount,
				VarianceTypeText = this.VarianceTypeText,
				BasePaymentRef = this.BasePaymentRef,
				MultiplierDesc = this.MultiplierDesc,
				IncForTimesheets = this.IncForTimesheets,
				IncludeInSalarySacrifice = this.IncludeInSalarySacrifice,
				BIKFlag = this.BIKFlag,
				PaymentType = this.PaymentType,
				TrivialReason = this.TrivialReason,
				UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
				DRFlag = this.DRFlag
			};
		}
		/// <summary>
		/// Seeds 37 and folds in all column values through Entity.Hash in declaration order,
		/// excluding UID and Parent; any column change alters the hash, so do not modify an entity
		/// while it is used as a hash key.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, PaymentReference);
			Entity.Hash(ref hash, DefaultHrsNo);
			Entity.Hash(ref hash, DefaultRateAmt);
			Entity.Hash(ref hash, HrsNoCur);
			Entity.Hash(ref hash, HrsNoHol);
			Entity.Hash(ref hash, RateAmtCur);
			Entity.Hash(ref hash, RateAmtHol);
			Entity.Hash(ref hash, AmtCur);
			Entity.Hash(ref hash, AmtHol);
			Entity.Hash(ref hash, AmtTotal);
			Entity.Hash(ref hash, DefaultFactorMultiplier);
			Entity.Hash(ref hash, FactorMultiplierCur);
			Entity.Hash(ref hash, FactorMultiplierHol);
			Entity.Hash(ref hash, InUse);
			Entity.Hash(ref hash, RateAmtPreAdjust);
			Entity.Hash(ref hash, ValueTD);
			Entity.Hash(ref hash, EndOfTaxYear);
			Entity.Hash(ref hash, Status);
			Entity.Hash(ref hash, Description);
			Entity.Hash(ref hash, HrsNo);
			Entity.Hash(ref hash, RateAmt);
			Entity.Hash(ref hash, TaxFlag);
			Entity.Hash(ref hash, NICFlag);
			Entity.Hash(ref hash, PensnFlag);
			Entity.Hash(ref hash, CCAEOFlag);
			Entity.Hash(ref hash, CTAEOFlag);
			Entity.Hash(ref hash, OtherAttachFlag);
			Entity.Hash(ref hash, CustomReportOrder);
			Entity.Hash(ref hash, AVCFlag);
			Entity.Hash(ref hash, APCFlag);
			Entity.Hash(ref hash, IncludePensionableHoursFlag);
			Entity.Hash(ref hash, BatchOrderWeekly);
			Entity.Hash(ref hash, BatchOrderTwoWeekly);
			Entity.Hash(ref hash, BatchOrderFourWeekly);
			Entity.Hash(ref hash, BatchOrderMonthly);
			Entity.Hash(ref hash, AutoAdv);
			Entity.Hash(ref hash, HolidayAccrual);
			Entity.Hash(ref hash, ClearYE);
			Entity.Hash(ref hash, Inc12Week);
			Entity.Hash(ref hash, ERPays);
			Entity.Hash(ref hash, IncForVariance);
			Entity.Hash(ref hash, VarianceType);
			Entity.Hash(ref hash, VarianceAmount);
			Entity.Hash(ref hash, VarianceTypeText);
			Entity.Hash(ref hash, BasePaymentRef);
			Entity.Hash(ref hash, MultiplierDesc);
			Entity.Hash(ref hash, IncForTimesheets);
			Entity.Hash(ref hash, IncludeInSalarySacrifice);
			Entity.Hash(ref hash, BIKFlag);
			Entity.Hash(ref hash, PaymentType);
			Entity.Hash(ref hash, TrivialReason);
			Entity.Hash(ref hash, UncrystallisedFundsFlag);
			Entity.Hash(ref hash, DRFlag);
			return hash;
		}
	}

}
