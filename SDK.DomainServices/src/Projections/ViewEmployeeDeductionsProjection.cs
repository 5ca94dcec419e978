using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Read-only view of an employee's current deduction, keyed by
	/// ViewEmployeeDeductionsIdentifier. Unlike the history view, its tax, insurance and pension
	/// flags are nullable integers rather than booleans, so a missing value is distinct from zero.
	/// </summary>
	public class ViewEmployeeDeductionsProjection : BaseProjectedDomainEntity<ViewEmployeeDeductionsIdentifier>
	{
		/// <summary>
		/// The state passed in is kept by the base class and reused by every copy made by Clone.
		/// </summary>
		public ViewEmployeeDeductionsProjection(IState state) : base(state)
		{
		}
		/// <summary>
		/// Names the entity type this projection is read from; it must match the identifier type
		/// given to the base class.
		/// </summary>
		public override Type EntityType { get { return typeof(ViewEmployeeDeductionsEntity); } }

		/// <summary>
		/// Copies all forty properties onto a new projection that shares the same state object. Any
		/// property added to the class must be listed here too, otherwise copies carry its default
		/// value.
		/// </summary>
		public override object Clone()
		{
			return new ViewEmployeeDeductionsProjection(State)
			{
				
				DednReference = DednReference,
				DefaultHrsNo = DefaultHrsNo,
				DefaultRateAmt = DefaultRateAmt,
				HrsNoCur = HrsNoCur,
				HrsNoHol = HrsNoHol,
				RateAmtCur = RateAmtCur,
				RateAmtHol = RateAmtHol,
				AmtCur = AmtCur,
				AmtHol = AmtHol,
				AmtTotal = AmtTotal,
				InUse = InUse,
				Status = Status,
				Description = Description,
				HrsNo = HrsNo,
				RateAmt = RateAmt,
				TaxFlag = TaxFlag,
				NICFlag = NICFlag,
				PensnFlag = PensnFlag,
				CCAEOFlag = CCAEOFlag,
				CTAEOFlag = CTAEOFlag,
				OtherAttachFlag = OtherAttachFlag,
				CustomReportOrder = CustomReportOrder,
				AVCFlag = AVCFlag,
				APCFlag = APCFlag,
				IncludePensionableHoursFlag = IncludePensionableHoursFlag,
				BatchOrderWeekly = BatchOrderWeekly,
				BatchOrderTwoWeekly = BatchOrderTwoWeekly,
				BatchOrderFourWeekly = BatchOrderFourWeekly,
				BatchOrderMonthly = BatchOrderMonthly,
				AutoAdv = AutoAdv,
				HolidayAccrual = HolidayAccrual,
				ClearYE = ClearYE,
				Inc12Week = Inc12Week,
				ERPays = ERPays,
				IncForVariance = IncForVariance,
				VarianceType = VarianceType,
				VarianceAmount = VarianceAmount,
				VarianceTypeText = VarianceTypeText,
				ValueTD = ValueTD,
				EndOfTaxYear = EndOfTaxYear
			};
		}

		/// <summary>
		/// Combines every property into one hash, starting from 37, in the order the properties are
		/// declared. The order matters: swapping two calls gives a different number for the same
		/// values. A property missing from this list does not affect equality checks that rely on
		/// the hash.
		/// </summary>
		public override int GetHashCode()
		{
			var hash = 37;
			// DednReference is a plain Int32 here, so a missing reference is hashed as zero,
			// whereas the history view keeps its reference nullable.
			Entity.Hash(ref hash, DednReference);
			Entity.Hash(ref hash, DefaultHrsNo);
			Entity.Hash(ref hash, DefaultRateAmt);
			Entity.Hash(ref hash, HrsNoCur);
			Entity.Hash(ref hash, HrsNoHol);
			Entity.Hash(ref hash, RateAmtCur);
			Entity.Hash(ref hash, RateAmtHol);
			Entity.Hash(ref hash, AmtCur);
			Entity.Hash(ref hash, AmtHol);
			Entity.Hash(ref hash, AmtTotal);
			// From here on most values are nullable; a null flag hashes as whatever Entity.Hash
			// gives for null, which may differ from the hash of zero.
			Entity.Hash(ref hash, InUse);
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
			Entity.Hash(ref hash, ValueTD);
			// EndOfTaxYear is the only date in this view and is hashed last; keep new properties
			// after it if existing hash values must stay stable for the earlier fields.
			Entity.Hash(ref hash, EndOfTaxYear);
			return hash;
		}
		/// <summary>
		/// DednReference property
		///</summary>
		public virtual Int32 DednReference { get; set; }
		/// <summary>
		/// DefaultHrsNo property
		///</summary>
		public virtual Nullable<Double> DefaultHrsNo { get; set; }
		/// <summary>
		/// DefaultRateAmt property
		///</summary>
		public virtual Nullable<Double> DefaultRateAmt { get; set; }
		/// <summary>
		/// HrsNoCur property
		///</summary>
		public virtual Nullable<Double> HrsNoCur { get; set; }
		/// <summary>
		/// HrsNoHol property
		///</summary>
		public virtual Nullable<Double> HrsNoHol { get; set; }
		/// <summary>
		/// RateAmtCur property
		///</summary>
		public virtual Nullable<Double> RateAmtCur { get; set; }
		/// <summary>
		/// RateAmtHol property
		///</summary>
		public virtual Nullable<Double> RateAmtHol { get; set; }
		/// <summary>
		/// AmtCur property
		///</summary>
		public virtual Nullable<Double> AmtCur { get; set; }
		/// <summary>
		/// AmtHol property
		///</summary>
		public virtual Nullable<Double> AmtHol { get; set; }
		/// <summary>
		/// AmtTotal property
		///</summary>
		public virtual Nullable<Double> AmtTotal { get; set; }
		/// <summary>
		/// InUse property
		///</summary>
		public virtual Nullable<Int32> InUse { get; set; }
		/// <summary>
		/// Status property
		///</summary>
		public virtual string Status { get; set; }
		/// <summary>
		/// Description property
		///</summary>
		public virtual string Description { get; set; }
		/// <summary>
		/// HrsNo property
		///</summary>
		public virtual Nullable<Double> HrsNo { get; set; }
		/// <summary>
		/// RateAmt property
		///</summary>
		public virtual Nullable<Double> RateAmt { get; set; }
		/// <summary>
		/// TaxFlag property
		///</summary>
		public virtual Nullable<Int32> TaxFlag { get; set; }
		/// <summary>
		/// NICFlag property
		///</summary>
		public virtual Nullable<Int32> NICFlag { get; set; }
		/// <summary>
		/// PensnFlag property
		///</summary>
		public virtual Nullable<Int32> PensnFlag { get; set; }
		/// <summary>
		/// CCAEOFlag property
		///</summary>
		public virtual Nullable<Int32> CCAEOFlag { get; set; }
		/// <summary>
		/// CTAEOFlag property
		///</summary>
		public virtual Nullable<Int32> CTAEOFlag { get; set; }
		/// <summary>
		/// OtherAttachFlag property
		///</summary>
		public virtual Nullable<Int32> OtherAttachFlag { get; set; }
		/// <summary>
		/// CustomReportOrder property
		///</summary>
		public virtual Nullable<Int16> CustomReportOrder { get; set; }
		/// <summary>
		/// AVCFlag property
		///</summary>
		public virtual Nullable<Int32> AVCFlag { get; set; }
		/// <summary>
		/// APCFlag property
		///</summary>
		public virtual Nullable<Int32> APCFlag { get; set; }
		/// <summary>
		/// IncludePensionableHoursFlag property
		///</summary>
		public virtual Nullable<Int32> IncludePensionableHoursFlag { get; set; }
		/// <summary>
		/// BatchOrderWeekly property
		///</summary>
		public virtual Nullable<Int16> BatchOrderWeekly { get; set; }
		/// <summary>
		/// BatchOrderTwoWeekly property
		///</summary>
		public virtual Nullable<Int16> BatchOrderTwoWeekly { get; set; }
		/// <summary>
		/// BatchOrderFourWeekly property
		///</summary>
		public virtual Nullable<Int16> BatchOrderFourWeekly { get; set; }
		/// <summary>
		/// BatchOrderMonthly property
		///</summary>
		public virtual Nullable<Int16> BatchOrderMonthly { get; set; }
		/// <summary>
		/// AutoAdv property
		///</summary>
		public virtual Nullable<Int32> AutoAdv { get; set; }
		/// <summary>
		/// HolidayAccrual property
		///</summary>
		public virtual Nullable<Int32> HolidayAccrual { get; set; }
		/// <summary>
		/// ClearYE property
		///</summary>
		public virtual Nullable<Int32> ClearYE { get; set; }
		/// <summary>
		/// Inc12Week property
		///</summary>
		public virtual Nullable<Int32> Inc12Week { get; set; }
		/// <summary>
		/// ERPays property
		///</summary>
		public virtual Nullable<Int16> ERPays { get; set; }
		/// <summary>
		/// IncForVariance property
		///</summary>
		public virtual Nullable<Int32> IncForVariance { get; set; }
		/// <summary>
		/// VarianceType property
		///</summary>
		public virtual Nullable<Int32> VarianceType { get; set; }
		/// <summary>
		/// VarianceAmount property
		///</summary>
		public virtual Nullable<Double> VarianceAmount { get; set; }
		/// <summary>
		/// VarianceTypeText property
		///</summary>
		public virtual string VarianceTypeText { get; set; }
		/// <summary>
		/// ValueTD property
		///</summary>
		public virtual Nullable<Double> ValueTD { get; set; }
		/// <summary>
		/// EndOfTaxYear property
		///</summary>
		public virtual Nullable<DateTime> EndOfTaxYear { get; set; }
	
	}
}
