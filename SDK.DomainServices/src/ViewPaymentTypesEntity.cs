using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using System.ComponentModel;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// There are no comments for ViewPaymentTypesEntityMetadata in the schema.
    /// </summary>
    public class ViewPaymentTypesEntityMetadata
    {
        /// <summary>
        /// This class has no members. The MetadataType attribute on the entity points at it, but it
        /// adds no rules of its own.
        /// </summary>
        public ViewPaymentTypesEntityMetadata()
        {
        }
    }

    /// <summary>
    /// There are no comments for ViewPaymentTypesEntity in the schema.
    /// </summary>
    [AccessTableSource("view_paymenttypes")]
    [MetadataType(typeof(ViewPaymentTypesEntityMetadata))]
    public class ViewPaymentTypesEntity : IDomainEntity
    {
        /// <summary>
        /// Setting this casts to ViewPaymentTypesIdentifier. Any other identifier type throws
        /// InvalidCastException, while null passes the cast and leaves UID null.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = (ViewPaymentTypesIdentifier)value;
            }
        }

        /// <summary>
        /// Starts non-null, so a new entity passes the UID check in Validate until something
        /// assigns null.
        /// </summary>
        private ViewPaymentTypesIdentifier uid = new ViewPaymentTypesIdentifier();

        /// <summary>
        /// The getter always returns the CompanyIdentifier created with the entity.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            // The assigned value is never stored. The only effect of setting Parent is to replace
            // a null uid with a fresh identifier.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewPaymentTypesIdentifier();
                }
            }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// This is always true, matching the non-null parent field.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Must name the same type that the UID setter casts to.
        /// </summary>
        public virtual System.Type IdentityType
        {
            get
            {
                return typeof(ViewPaymentTypesIdentifier);
            }
        }

        /// <summary>
        /// Must name the same type as the parent field.
        /// </summary>
        public virtual System.Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// There are no comments for PaymentReference in the schema.
        /// </summary>
        [AccessColumnSource("PaymentReference")]
        public virtual int PaymentReference
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Status in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Status")]
        public virtual string Status
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
        [AccessColumnSource("Description")]
        public virtual string Description
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for HrsNo in the schema.
        /// </summary>
        [AccessColumnSource("HrsNo")]
        public virtual double? HrsNo
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for RateAmt in the schema.
        /// </summary>
        [AccessColumnSource("RateAmt")]
        public virtual double? RateAmt
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TaxFlag in the schema.
        /// </summary>
        [AccessColumnSource("TaxFlag")]
        public virtual int? TaxFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for NICFlag in the schema.
        /// </summary>
        [AccessColumnSource("NICFlag")]
        public virtual int? NICFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for PensnFlag in the schema.
        /// </summary>
        [AccessColumnSource("PensnFlag")]
        public virtual int? PensnFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for CCAEOFlag in the schema.
        /// </summary>
        [AccessColumnSource("CCAEOFlag")]
        public virtual int? CCAEOFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for CTAEOFlag in the schema.
        /// </summary>
        [AccessColumnSource("CTAEOFlag")]
        public virtual int? CTAEOFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for OtherAttachFlag in the schema.
        /// </summary>
        [AccessColumnSource("OtherAttachFlag")]
        public virtual int? OtherAttachFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for CustomReportOrder in the schema.
        /// </summary>
        [AccessColumnSource("CustomReportOrder")]
        public virtual short? CustomReportOrder
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for AVCFlag in the schema.
        /// </summary>
        [AccessColumnSource("AVCFlag")]
        public virtual int? AVCFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for APCFlag in the schema.
        /// </summary>
        [AccessColumnSource("APCFlag")]
        public virtual int? APCFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for IncludePensionableHoursFlag in the schema.
        /// </summary>
        [AccessColumnSource("IncludePensionableHoursFlag")]
        public virtual int? IncludePensionableHoursFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for AutoenrolmentFlag in the schema.
        /// </summary>
        [AccessColumnSource("AutoenrolmentFlag")]
        public virtual int? AutoenrolmentFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BatchOrderWeekly in the schema.
        /// </summary>
        [AccessColumnSource("BatchOrderWeekly")]
        public virtual short? BatchOrderWeekly
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BatchOrderTwoWeekly in the schema.
        /// </summary>
        [AccessColumnSource("BatchOrderTwoWeekly")]
        public virtual short? BatchOrderTwoWeekly
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BatchOrderFourWeekly in the schema.
        /// </summary>
        [AccessColumnSource("BatchOrderFourWeekly")]
        public virtual short? BatchOrderFourWeekly
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BatchOrderMonthly in the schema.
        /// </summary>
        [AccessColumnSource("BatchOrderMonthly")]
        public virtual short? BatchOrderMonthly
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for AutoAdv in the schema.
        /// </summary>
        [AccessColumnSource("AutoAdv")]
        public virtual int? AutoAdv
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for HolidayAccrual in the schema.
        /// </summary>
        [AccessColumnSource("HolidayAccrual")]
        public virtual int? HolidayAccrual
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for ClearYE in the schema.
        /// </summary>
        [AccessColumnSource("ClearYE")]
        public virtual int? ClearYE
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for Inc12Week in the schema.
        /// </summary>
        [AccessColumnSource("Inc12Week")]
        public virtual int? Inc12Week
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for ERPays in the schema.
        /// </summary>
        [AccessColumnSource("ERPays")]
        public virtual short? ERPays
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for IncForVariance in the schema.
        /// </summary>
        [AccessColumnSource("IncForVariance")]
        public virtual int? IncForVariance
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for VarianceType in the schema.
        /// </summary>
        [AccessColumnSource("VarianceType")]
        public virtual int? VarianceType
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for VarianceAmount in the schema.
        /// </summary>
        [AccessColumnSource("VarianceAmount")]
        public virtual double? VarianceAmount
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for VarianceTypeText in the schema.
        /// </summary>
        [AccessColumnSource("VarianceTypeText")]
        public virtual string VarianceTypeText
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BasePaymentRef in the schema.
        /// </summary>
        [AccessColumnSource("BasePaymentRef")]
        public virtual int? BasePaymentRef
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for MultiplierDesc in the schema.
        /// </summary>
        [AccessColumnSource("MultiplierDesc")]
        public virtual string MultiplierDesc
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for IncForTimesheets in the schema.
        /// </summary>
        [AccessColumnSource("IncForTimesheets")]
        public virtual int? IncForTimesheets
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for InclRateMinWage in the schema.
        /// </summary>
        [AccessColumnSource("InclRateMinWage")]
        public virtual int? InclRateMinWage
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for InclHoursMinWage in the schema.
        /// </summary>
        [AccessColumnSource("InclHoursMinWage")]
        public virtual int? InclHoursMinWage
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for MinWagePremium in the schema.
        /// </summary>
        [AccessColumnSource("MinWagePremium")]
        public virtual int? MinWagePremium
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for IncludeInSalarySacrifice in the schema.
        /// </summary>
        [AccessColumnSource("IncludeInSalarySacrifice")]
        public virtual int? IncludeInSalarySacrifice
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for BIKFlag in the schema.
        /// </summary>
        [AccessColumnSource("BIKFlag")]
        public virtual int? BIKFlag
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for PaymentType in the schema.
        /// </summary>
        [AccessColumnSource("PaymentType")]
        public virtual short? PaymentType
        {
            get;
            set;
        }

        /// <summary>
        /// There are no comments for TrivialReason in the schema.
        /// </summary>
        [AccessColumnSource("TrivialReason")]
        public virtual short? TrivialReason
        {
            get;
            set;
        }

        /// <summary>
        /// This and DRFlag have no summary comment. They are still copied by Clone and mixed into
        /// GetHashCode like every other column.
        /// </summary>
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

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated. A null UID yields
        /// one result and validation carries on into EntityValidator rather than stopping.
        /// </summary>
        public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                // The UID and Parent values are passed to the result as the values under
                // validation.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The attribute-based checks, such as StringLength, run here after the UID check.
            var entityValidationResults = EntityValidator.Validate(this, validationContext);

            foreach (var entityValidationResult in entityValidationResults)
            {
                yield return entityValidationResult;
            }

        }
        /// <summary>
        /// Only the listed properties get a starting value. Status starts as "Variable", and the
        /// numeric columns, batch orders, variance, base reference, payment type and trivial reason
        /// start at 0. Description, VarianceTypeText, MultiplierDesc and the flag columns start as
        /// null.
        /// </summary>
        public ViewPaymentTypesEntity()
        {
            this.PaymentReference = 0;
            // A non-empty default here satisfies the MinimumLength 1 rule on Status for a new
            // entity.
            this.Status = "Variable";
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

        /// <summary>
        /// Copies column values only. The clone keeps the fresh uid and parent created by its own
        /// constructor, not this entity's identifiers. Strings are shared by reference, and
        /// nullable values are copied as values.
        /// </summary>
        public virtual object Clone()
        {
            // A new column must be added here as well as in GetHashCode, or clones and hashes will
            // silently leave it out.
            return new ViewPaymentTypesEntity()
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
                AutoenrolmentFlag = this.AutoenrolmentFlag,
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
                BIKFlag = this.BIKFlag,
                PaymentType = this.PaymentType,
                TrivialReason = this.TrivialReason,
                UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
                DRFlag = this.DRFlag
            };
        }

        /// <summary>
        /// The hash starts at 37 and mixes in every column, in this order, through Entity.Hash. The
        /// identifiers are not included, so two entities with the same column values hash the same
        /// whatever their UID.
        /// </summary>
        public override int GetHashCode()
        {
            // The order of the calls below is part of the result. Reordering them changes every
            // hash value that is produced.
            int hash = 37;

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
            Entity.Hash(ref hash, this.AutoenrolmentFlag);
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
            Entity.Hash(ref hash, this.BIKFlag);
            Entity.Hash(ref hash, this.PaymentType);
            Entity.Hash(ref hash, this.TrivialReason);
            Entity.Hash(ref hash, this.UncrystallisedFundsFlag);
            Entity.Hash(ref hash, this.DRFlag);

            return hash;
        }
    }

}
