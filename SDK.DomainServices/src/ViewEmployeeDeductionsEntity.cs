/*
 * Holds one row of an employee deductions source as properties tied to named columns by
 * attributes, with a company as its parent. The constructor seeds the amounts, orders and variance
 * figures with zero and Status with "Variable", and leaves the other nullable members at null.
 * Clone copies all forty column properties, and GetHashCode folds the same forty, in the same
 * order, into one value. The uid and parent fields are reached only through UID, Parent and
 * Validate, which reports a missing UID before passing on EntityValidator's results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	/// <summary/>
	public class ViewEmployeeDeductionsEntityMetadata
	{
	}

	/// <summary/>
	[AccessTableSource("view_employeedeductions")]
	[MetadataType(typeof(ViewEmployeeDeductionsEntityMetadata))]
	public class ViewEmployeeDeductionsEntity : IDomainEntity, ICloneable
    {
        /// <summary>
        /// A fresh empty identifier for each entity, so UID is non-null until null is assigned
        /// through the setter.
        /// </summary>
        private ViewEmployeeDeductionsIdentifier uid = new ViewEmployeeDeductionsIdentifier();

        /// <summary/>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Throws InvalidCastException for an IIdentifier of any other type; null passes the
			// cast and is stored.
			set { this.uid = (ViewEmployeeDeductionsIdentifier)value; }
		}

		/// <summary>
		/// Parent returns this same instance throughout, since no member replaces it.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary/>
		public virtual IParentIdentifier Parent
		{
			get { return this.parent; }
			set
			{
				// Assigning Parent restores a new empty identifier when uid has been cleared to
				// null; otherwise uid is left as it is.
				if (this.uid == null)
				{
					this.uid = new ViewEmployeeDeductionsIdentifier();
				}
			}
		}

        /// <summary/>
		public virtual bool HasParent
		{
			get
			{
				// Always true, matching the parent field that is created with every entity.
				return true;
			}
		}

		/// <summary/>
		public virtual Type IdentityType
		{
			get
			{
				// Must match the uid field's type, since the UID setter's cast accepts nothing
				// else except subclasses and null.
				return typeof(ViewEmployeeDeductionsIdentifier);
			}
		}

		/// <summary/>
		public virtual Type ParentIdentityType
		{
			get
			{
				// Matches the type of the object that Parent returns.
				return typeof(CompanyIdentifier);
			}
		}

		#region Validation rules
		/// <summary/>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Runs lazily as an iterator. With UID null, the caller sees this error first and then
			// every result from EntityValidator, because the check does not stop the loop below.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, Parent);
			}

			foreach (var err in EntityValidator.Validate(this, validationContext))
			{
				yield return err;
			}
		}
		#endregion Validation rules



		/// <summary/> 
		public ViewEmployeeDeductionsEntity()
		{
			// DednReference is the one non-nullable Int32 column, so 0 here equals its default.
			// The Double? and Int16? members that follow get an explicit 0 instead of null.
			this.DednReference = 0;
			this.DefaultHrsNo = 0D;
			this.DefaultRateAmt = 0D;
			this.HrsNoCur = 0D;
			this.HrsNoHol = 0D;
			this.RateAmtCur = 0D;
			this.RateAmtHol = 0D;
			this.AmtCur = 0D;
			this.AmtHol = 0D;
			this.AmtTotal = 0D;
			// Status starts as "Variable". Properties not set here, such as the Int32? flags,
			// InUse, Description, VarianceTypeText and EndOfTaxYear, start as null.
			this.Status = "Variable";
			this.HrsNo = 0D;
			this.RateAmt = 0D;
			// CustomReportOrder, the four BatchOrder values and ERPays are Int16?, so the constant
			// 0 converts implicitly, but assigning them from an int variable needs an explicit
			// cast.
			this.CustomReportOrder = 0;
			this.BatchOrderWeekly = 0;
			this.BatchOrderTwoWeekly = 0;
			this.BatchOrderFourWeekly = 0;
			this.BatchOrderMonthly = 0;
			this.ERPays = 0;
			// VarianceType and VarianceAmount start at 0 while VarianceTypeText stays null, so
			// nothing in this class keeps the text in step with the number.
			this.VarianceType = 0;
			this.VarianceAmount = 0D;
			this.ValueTD = 0D;
		}


		/// <summary/>
		[AccessColumnSource("DednReference")]
		public virtual Int32 DednReference { get; set; }

		/// <summary/>
		[AccessColumnSource("DefaultHrsNo")]
		public virtual Double? DefaultHrsNo { get; set; }

		/// <summary/>
		[AccessColumnSource("DefaultRateAmt")]
		public virtual Double? DefaultRateAmt { get; set; }

		/// <summary/>
		[AccessColumnSource("HrsNoCur")]
		public virtual Double? HrsNoCur { get; set; }

		/// <summary/>
		[AccessColumnSource("HrsNoHol")]
		public virtual Double? HrsNoHol { get; set; }

		/// <summary/>
		[AccessColumnSource("RateAmtCur")]
		public virtual Double? RateAmtCur { get; set; }

		/// <summary/>
		[AccessColumnSource("RateAmtHol")]
		public virtual Double? RateAmtHol { get; set; }

		/// <summary/>
		[AccessColumnSource("AmtCur")]
		public virtual Double? AmtCur { get; set; }

		/// <summary/>
		[AccessColumnSource("AmtHol")]
		public virtual Double? AmtHol { get; set; }

		/// <summary/>
		[AccessColumnSource("AmtTotal")]
		public virtual Double? AmtTotal { get; set; }

		/// <summary/>
		[AccessColumnSource("InUse")]
		public virtual Int32? InUse { get; set; }

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Status")]
		public virtual String Status { get; set; }

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Description")]
		public virtual String Description { get; set; }

		/// <summary/>
		[AccessColumnSource("HrsNo")]
		public virtual Double? HrsNo { get; set; }

		/// <summary/>
		[AccessColumnSource("RateAmt")]
		public virtual Double? RateAmt { get; set; }

		/// <summary/>
		[AccessColumnSource("TaxFlag")]
		public virtual Int32? TaxFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("NICFlag")]
		public virtual Int32? NICFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("PensnFlag")]
		public virtual Int32? PensnFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("CCAEOFlag")]
		public virtual Int32? CCAEOFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("CTAEOFlag")]
		public virtual Int32? CTAEOFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("OtherAttachFlag")]
		public virtual Int32? OtherAttachFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("CustomReportOrder")]
		public virtual Int16? CustomReportOrder { get; set; }

		/// <summary/>
		[AccessColumnSource("AVCFlag")]
		public virtual Int32? AVCFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("APCFlag")]
		public virtual Int32? APCFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("IncludePensionableHoursFlag")]
		public virtual Int32? IncludePensionableHoursFlag { get; set; }

		/// <summary/>
		[AccessColumnSource("BatchOrderWeekly")]
		public virtual Int16? BatchOrderWeekly { get; set; }

		/// <summary/>
		[AccessColumnSource("BatchOrderTwoWeekly")]
		public virtual Int16? BatchOrderTwoWeekly { get; set; }

		/// <summary/>
		[AccessColumnSource("BatchOrderFourWeekly")]
		public virtual Int16? BatchOrderFourWeekly { get; set; }

		/// <summary/>
		[AccessColumnSource("BatchOrderMonthly")]
		public virtual Int16? BatchOrderMonthly { get; set; }

		/// <summary/>
		[AccessColumnSource("AutoAdv")]
		public virtual Int32? AutoAdv { get; set; }

		/// <summary/>
		[AccessColumnSource("HolidayAccrual")]
		public virtual Int32? HolidayAccrual { get; set; }

		/// <summary/>
		[AccessColumnSource("ClearYE")]
		public virtual Int32? ClearYE { get; set; }

		/// <summary/>
		[AccessColumnSource("Inc12Week")]
		public virtual Int32? Inc12Week { get; set; }

		/// <summary/>
		[AccessColumnSource("ERPays")]
		public virtual Int16? ERPays { get; set; }

		/// <summary/>
		[AccessColumnSource("IncForVariance")]
		public virtual Int32? IncForVariance { get; set; }

		/// <summary/>
		[AccessColumnSource("VarianceType")]
		public virtual Int32? VarianceType { get; set; }

		/// <summary/>
		[AccessColumnSource("VarianceAmount")]
		public virtual Double? VarianceAmount { get; set; }

		/// <summary/>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("VarianceTypeText")]
		public virtual String VarianceTypeText { get; set; }

		/// <summary/>
		[AccessColumnSource("ValueTD")]
		public virtual Double? ValueTD { get; set; }

		/// <summary/>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime? EndOfTaxYear { get; set; }
		
		/// <inheritdoc/>
        public virtual object Clone()
		{
			// Copies all forty column properties, while the copy keeps the new uid and parent made
			// by its own field initialisers. The initializer runs after the constructor, so a null
			// Status or HrsNo here stays null in the copy rather than becoming "Variable" or 0.
			return new ViewEmployeeDeductionsEntity()
			{
				DednReference = this.DednReference,
				DefaultHrsNo = this.DefaultHrsNo,
				DefaultRateAmt = this.DefaultRateAmt,
				HrsNoCur = this.HrsNoCur,
				HrsNoHol = this.HrsNoHol,
				RateAmtCur = this.RateAmtCur,
				RateAmtHol = this.RateAmtHol,
				AmtCur = this.AmtCur,
				AmtHol = this.AmtHol,
				AmtTotal = this.AmtTotal,
				InUse = this.InUse,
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
				ValueTD = this.ValueTD,
				EndOfTaxYear = this.EndOfTaxYear,
			};
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			// Begins at 37 and passes each column property in turn to Entity.Hash, which updates
			// hash through ref; UID and Parent are not included. Every property here is settable,
			// so editing one after the entity is used as a key in a hash-based collection changes
			// this value under it.
			int hash = 37;
			Entity.Hash(ref hash, this.DednReference);
			Entity.Hash(ref hash, this.DefaultHrsNo);
			Entity.Hash(ref hash, this.DefaultRateAmt);
			Entity.Hash(ref hash, this.HrsNoCur);
			Entity.Hash(ref hash, this.HrsNoHol);
			Entity.Hash(ref hash, this.RateAmtCur);
			Entity.Hash(ref hash, this.RateAmtHol);
			Entity.Hash(ref hash, this.AmtCur);
			Entity.Hash(ref hash, this.AmtHol);
			Entity.Hash(ref hash, this.AmtTotal);
			Entity.Hash(ref hash, this.InUse);
			Entity.Hash(ref hash, this.Status);
			Entity.Hash(ref hash, this.Description);
			Entity.Hash(ref hash, this.HrsNo);
			Entity.Hash(ref hash, this.RateAmt);
			Entity.Hash(ref hash, this.TaxFlag);
			Entity.Hash(ref hash, this.NICFlag);
			Entity.Hash(ref hash, this.PensnFlag);
			Entity.Hash(ref hash, this.CCAEOFlag);
			Entity.Hash(ref hash, this.CTAEOFlag);
			Entity.Hash(ref hash, this.OtherAttachFlag);
			Entity.Hash(ref hash, this.CustomReportOrder);
			Entity.Hash(ref hash, this.AVCFlag);
			Entity.Hash(ref hash, this.APCFlag);
			Entity.Hash(ref hash, this.IncludePensionableHoursFlag);
			Entity.Hash(ref hash, this.BatchOrderWeekly);
			Entity.Hash(ref hash, this.BatchOrderTwoWeekly);
			Entity.Hash(ref hash, this.BatchOrderFourWeekly);
			Entity.Hash(ref hash, this.BatchOrderMonthly);
			Entity.Hash(ref hash, this.AutoAdv);
			Entity.Hash(ref hash, this.HolidayAccrual);
			Entity.Hash(ref hash, this.ClearYE);
			Entity.Hash(ref hash, this.Inc12Week);
			Entity.Hash(ref hash, this.ERPays);
			Entity.Hash(ref hash, this.IncForVariance);
			Entity.Hash(ref hash, this.VarianceType);
			Entity.Hash(ref hash, this.VarianceAmount);
			Entity.Hash(ref hash, this.VarianceTypeText);
			Entity.Hash(ref hash, this.ValueTD);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			return hash;
		}
	}
}
