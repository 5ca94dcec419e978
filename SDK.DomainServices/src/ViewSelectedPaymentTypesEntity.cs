/*
 * Maps a row of view_selectedpaymenttypes onto an entity of payment-type settings under a company
 * parent, together with an empty metadata class and a key type. The entity keeps its key in a
 * private identifier field behind UID. Validate checks that key and then hands over to
 * EntityValidator, while Clone and GetHashCode work only over the column properties, listed in the
 * same order. The identifier carries no key column, so all its instances compare equal.
 */
namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;

	/// <summary>
	/// Empty target for the MetadataType attribute below, so it adds no validation rules.
	/// </summary>
	public class ViewSelectedPaymentTypesEntityMetadata
    {
        public ViewSelectedPaymentTypesEntityMetadata()
        {
        }
	}

	[MetadataType(typeof(ViewSelectedPaymentTypesEntityMetadata))]
	[AccessTableSource("view_selectedpaymenttypes")]
	public class ViewSelectedPaymentTypesEntity : IDomainEntity
    {
		public virtual IIdentifier UID 
		{ 
			get { return this.uid; }
			// Throws InvalidCastException for any other IIdentifier type. A null is accepted and
			// leaves uid null, which Validate reports as a missing UID.
			set { this.uid = (ViewSelectedPaymentTypesIdentifier)value; }
		}
  
		public virtual IParentIdentifier Parent 
		{
			get { return this.parent; }
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewSelectedPaymentTypesIdentifier();	
				}
			}
		}

		public virtual bool HasParent { get { return true; } }

		public virtual Type IdentityType { get { return typeof(ViewSelectedPaymentTypesIdentifier); } }

		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        /// <summary>
        /// Fifteen properties get starting values here: Status becomes "Variable" and the numeric
        /// ones listed become 0. Description, the other text columns and the flag columns such as
        /// TaxFlag stay null. Fresh entities therefore all hash alike, but differently from an
        /// entity whose columns are all null.
        /// </summary>
        public ViewSelectedPaymentTypesEntity()
        {
            // PaymentReference is the only non-nullable value column, so this 0 matches the
            // default it would have anyway.
            this.PaymentReference = ((int)(0));
            this.Status = ((string)("Variable"));
            this.HrsNo = ((double?)(0));
            this.RateAmt = ((double?)(0));
            this.CustomReportOrder = ((short?)(0));
            this.BatchOrderWeekly = ((short?)(0));
            this.BatchOrderTwoWeekly = ((short?)(0));
            this.BatchOrderFourWeekly = ((short?)(0));
            this.BatchOrderMonthly = ((short?)(0));
            this.ERPays = ((short?)(0));
            this.VarianceType = ((int?)(0));
            this.VarianceAmount = ((double?)(0));
            this.BasePaymentRef = ((int?)(0));
            this.PaymentType = ((short?)(0));
            this.TrivialReason = ((short?)(0));
        }

		[AccessColumnSource("PaymentReference")]
		public virtual int PaymentReference
		{
			get;
			set;
		}

		/// <summary>
		/// Status and Description carry the same StringLength attribute with MinimumLength 1.
		/// Status already has a non-empty default from the constructor, and Description does not.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Status")]
		public virtual string Status
		{
			get;
			set;
		}

		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Description")]
		public virtual string Description
		{
			get;
			set;
		}

		/// <summary>
		/// HrsNo and RateAmt start at 0, so an unset hours and rate pair reads as zero rather than
		/// null.
		/// </summary>
		[AccessColumnSource("HrsNo")]
		public virtual double? HrsNo
		{
			get;
			set;
		}

		[AccessColumnSource("RateAmt")]
		public virtual double? RateAmt
		{
			get;
			set;
		}

		/// <summary>
		/// The flag columns are nullable ints with no constructor default, so they remain null
		/// until set.
		/// </summary>
		[AccessColumnSource("TaxFlag")]
		public virtual int? TaxFlag
		{
			get;
			set;
		}

		[AccessColumnSource("NICFlag")]
		public virtual int? NICFlag
		{
			get;
			set;
		}

		[AccessColumnSource("PensnFlag")]
		public virtual int? PensnFlag
		{
			get;
			set;
		}

		[AccessColumnSource("CCAEOFlag")]
		public virtual int? CCAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("CTAEOFlag")]
		public virtual int? CTAEOFlag
		{
			get;
			set;
		}

		[AccessColumnSource("OtherAttachFlag")]
		public virtual int? OtherAttachFlag
		{
			get;
			set;
		}

		[AccessColumnSource("CustomReportOrder")]
		public virtual short? CustomReportOrder
		{
			get;
			set;
		}

		[AccessColumnSource("AVCFlag")]
		public virtual int? AVCFlag
		{
			get;
			set;
		}

		[AccessColumnSource("APCFlag")]
		public virtual int? APCFlag
		{
			get;
			set;
		}

		[AccessColumnSource("IncludePensionableHoursFlag")]
		public virtual int? IncludePensionableHoursFlag
		{
			get;
			set;
		}

		/// <summary>
		/// The four batch-order columns start at 0. They are cloned and hashed in weekly,
		/// two-weekly, four-weekly, monthly order.
		/// </summary>
		[AccessColumnSource("BatchOrderWeekly")]
		public virtual short? BatchOrderWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderTwoWeekly")]
		public virtual short? BatchOrderTwoWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderFourWeekly")]
		public virtual short? BatchOrderFourWeekly
		{
			get;
			set;
		}

		[AccessColumnSource("BatchOrderMonthly")]
		public virtual short? BatchOrderMonthly
		{
			get;
			set;
		}

		[AccessColumnSource("AutoAdv")]
		public virtual int? AutoAdv
		{
			get;
			set;
		}

		[AccessColumnSource("HolidayAccrual")]
		public virtual int? HolidayAccrual
		{
			get;
			set;
		}

		[AccessColumnSource("ClearYE")]
		public virtual int? ClearYE
		{
			get;
			set;
		}

		[AccessColumnSource("Inc12Week")]
		public virtual int? Inc12Week
		{
			get;
			set;
		}

		/// <summary>
		/// ERPays is a short that starts at 0.
		/// </summary>
		[AccessColumnSource("ERPays")]
		public virtual short? ERPays
		{
			get;
			set;
		}

		[AccessColumnSource("IncForVariance")]
		public virtual int? IncForVariance
		{
			get;
			set;
		}

		/// <summary>
		/// VarianceType and VarianceAmount start at 0. VarianceTypeText has no default and is
		/// stored apart from VarianceType, so nothing here keeps the two in step.
		/// </summary>
		[AccessColumnSource("VarianceType")]
		public virtual int? VarianceType
		{
			get;
			set;
		}

		[AccessColumnSource("VarianceAmount")]
		public virtual double? VarianceAmount
		{
			get;
			set;
		}

		[AccessColumnSource("VarianceTypeText")]
		public virtual string VarianceTypeText
		{
			get;
			set;
		}

		/// <summary>
		/// BasePaymentRef starts at 0, not null.
		/// </summary>
		[AccessColumnSource("BasePaymentRef")]
		public virtual int? BasePaymentRef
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
		public virtual int? IncForTimesheets
		{
			get;
			set;
		}

		[AccessColumnSource("InclRateMinWage")]
		public virtual int? InclRateMinWage
		{
			get;
			set;
		}

		[AccessColumnSource("InclHoursMinWage")]
		public virtual int? InclHoursMinWage
		{
			get;
			set;
		}

		[AccessColumnSource("MinWagePremium")]
		public virtual int? MinWagePremium
		{
			get;
			set;
		}

		[AccessColumnSource("IncludeInSalarySacrifice")]
		public virtual int? IncludeInSalarySacrifice
		{
			get;
			set;
		}

		[AccessColumnSource("AutoEnrolmentFlag")]
		public virtual int? AutoEnrolmentFlag
		{
			get;
			set;
		}

		[AccessColumnSource("BIKFlag")]
		public virtual int? BIKFlag
		{
			get;
			set;
		}

		/// <summary>
		/// PaymentType and TrivialReason are short columns that start at 0.
		/// </summary>
		[AccessColumnSource("PaymentType")]
		public virtual short? PaymentType
		{
			get;
			set;
		}

		[AccessColumnSource("TrivialReason")]
		public virtual short? TrivialReason
		{
			get;
			set;
		}

		[AccessColumnSource("UncrystallisedFundsFlag")]
		public virtual int? UncrystallisedFundsFlag
		{
			get;
			set;
		}

		[AccessColumnSource("DRFlag")]
		public virtual int? DRFlag
		{
			get;
			set;
		}

        #region IValidatableEntity Members

		/// <summary>
		/// A lazy iterator, so checks run only as the caller enumerates. A null UID yields its
		/// error first, then every result from EntityValidator for this type follows, each cast to
		/// ValidationResult by the foreach.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
			if (this.UID == null) 
			{
            	yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

            foreach (ValidationResult r in EntityValidator.Validate<ViewSelectedPaymentTypesEntity>(this, validationContext))
            {
                yield return r;
            }
        }

		/// <summary>
		/// Both start as fresh instances, so UID and Parent are non-null on a new entity.
		/// </summary>
		private ViewSelectedPaymentTypesIdentifier uid = new ViewSelectedPaymentTypesIdentifier();
		private CompanyIdentifier parent = new CompanyIdentifier();

        #region ICloneable Members

        /// <summary>
        /// The constructor runs first and its defaults are then overwritten by all forty-one column
        /// properties copied below. The uid and parent are not copied. The clone's key comes from
        /// the field initialiser, and since every ViewSelectedPaymentTypesIdentifier equals every
        /// other, clone and source still report equal UIDs.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new ViewSelectedPaymentTypesEntity () 
            {
                PaymentReference = this.PaymentReference,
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
                InclRateMinWage = this.InclRateMinWage,
                InclHoursMinWage = this.InclHoursMinWage,
                MinWagePremium = this.MinWagePremium,
                IncludeInSalarySacrifice = this.IncludeInSalarySacrifice,
                AutoEnrolmentFlag = this.AutoEnrolmentFlag,
                BIKFlag = this.BIKFlag,
                PaymentType = this.PaymentType,
                TrivialReason = this.TrivialReason,
                UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
                DRFlag = this.DRFlag
            };

            return clone;
        }

        #endregion

        /// <summary>
        /// Seeds 37 and folds every column through Entity.Hash in declaration order, leaving out
        /// the key. A column added to the class but not here and in Clone would be neither hashed
        /// nor copied.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, this.PaymentReference);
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
            Entity.Hash(ref hash, this.BasePaymentRef);
            Entity.Hash(ref hash, this.MultiplierDesc);
            Entity.Hash(ref hash, this.IncForTimesheets);
            Entity.Hash(ref hash, this.InclRateMinWage);
            Entity.Hash(ref hash, this.InclHoursMinWage);
            Entity.Hash(ref hash, this.MinWagePremium);
            Entity.Hash(ref hash, this.IncludeInSalarySacrifice);
            Entity.Hash(ref hash, this.AutoEnrolmentFlag);
            Entity.Hash(ref hash, this.BIKFlag);
            Entity.Hash(ref hash, this.PaymentType);
            Entity.Hash(ref hash, this.TrivialReason);
            Entity.Hash(ref hash, this.UncrystallisedFundsFlag);
            Entity.Hash(ref hash, this.DRFlag);

            return hash;
        }

        #endregion
	}

	/// <summary>
	/// A key type with no key columns, so nothing distinguishes one instance from another.
	/// </summary>
	public class ViewSelectedPaymentTypesIdentifier : IParentIdentifier 
	{
		public string ProjectionType { get; set; }

		public int ConcurrencyToken { get; set; }

		/// <summary>
		/// Always reads -1, and writes are discarded.
		/// </summary>
		public int AutoNumber { get { return -1; } set {} }

        #region ICloneable Members

        /// <summary>
        /// There is nothing to copy, so ProjectionType and ConcurrencyToken return to their
        /// defaults in the clone.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new ViewSelectedPaymentTypesIdentifier () 
            {
            };

            return clone;
        }

        #endregion

		#region Object overrides	

		/// <summary>
		/// A constant 37 for every instance, consistent with Equals below.
		/// </summary>
		public override int GetHashCode()
        {
            var hash = 37;

			return hash;
        }

		private int Hash(object obj)
		{
			if (obj == null) { return 0; }

			return obj.GetHashCode();
		}

		/// <summary>
		/// Any non-null ViewSelectedPaymentTypesIdentifier equals any other, whatever its
		/// ProjectionType or ConcurrencyToken, so a hash set keyed by this type holds at most one
		/// entry.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) { return false; }

			var other = obj as ViewSelectedPaymentTypesIdentifier;
			if (other == null) { return false; }

			return true;
		}

		#endregion
	}

}
