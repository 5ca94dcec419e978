/*
 * Maps a row of the sgtbl_PaymentType table to an entity with forty column properties, keyed by
 * PaymentTypeIdentifier under a CompanyIdentifier parent. The constructor gives every column a
 * default except Description, VarianceTypeText and MultiplierDesc. Validate yields hand-written
 * checks on UID, Description and CustomReportOrder, then passes on the attribute-driven results
 * from EntityValidator. Clone and GetHashCode walk the same forty columns in declaration order.
 * The identifier wraps PaymentReference, which doubles as AutoNumber and is the only value that
 * Equals and GetHashCode use.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_PaymentType")]
    [MetadataType(typeof(PaymentTypeEntityMetadata))]
    public class PaymentTypeEntity : IDomainEntity
    {
        #region Fields

        /// <summary>
        /// Starts as a fresh identifier with PaymentReference 0, so UID is non-null on a new entity
        /// until a caller assigns null to it.
        /// </summary>
        private PaymentTypeIdentifier uid = new PaymentTypeIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Identity Properties

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws InvalidCastException for any other IIdentifier type; null passes the
            // cast and later trips the UID check in Validate.
            set { this.uid = (PaymentTypeIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new PaymentTypeIdentifier(); } }
        }

        public virtual Boolean HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(PaymentTypeIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region DomainEntity Methods

        /// <summary>
        /// Runs lazily as an iterator, so no check runs until the caller enumerates. Results come
        /// in a fixed order: UID, then Description, then CustomReportOrder, then the attribute
        /// results. The field-name strings in the results are literals, so renaming a property
        /// needs them edited by hand, while the nameof calls follow the rename on their own.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            #region Entity Specific Validation

            // UID is only null after a caller has explicitly set it so, because the field
            // initializer supplies an identifier.
            if (this.UID is null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Null passes this check; only the exact empty string "" is reported as empty.
            if (validationContext.ShouldValidate(nameof(this.Description)))
            {
                if (this.Description != null && this.Description == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "Description", this.UID, this.Parent);
                }
            }

            // The length check skips null and "" (the block above handles ""); for example, a
            // 31-character description yields the maximum-length error, while a 30-character one
            // passes. Both Description blocks ask ShouldValidate for the same name.
            if (validationContext.ShouldValidate(nameof(this.Description)))
            {
                if (string.IsNullOrEmpty(this.Description) == false)
                {
                    if (this.Description.Length > 30)
                    {
                        // The interpolation inserts the literal 30, so the message reads "This
                        // field has a maximum length of 30.".
                        yield return new ValidationResult($"This field has a maximum length of {30}.", "Description", this.UID, this.Parent);
                    }
                }
            }

            // Null is allowed here; for example, -1 yields the minimum-value error, while 0, the
            // constructor default, passes.
            if (validationContext.ShouldValidate(nameof(this.CustomReportOrder)))
            {
                if (this.CustomReportOrder != null)
                {
                    if (this.CustomReportOrder < 0)
                    {
                        yield return new ValidationResult($"This field has a minimum value of {0}.", "CustomReportOrder", this.UID, this.Parent);
                    }
                }
            }

            #endregion

            #region Validate against Entity Attributes

            // Attribute-driven results are appended after all of the hand-written ones, and each
            // is passed through unchanged.
            foreach (var result in EntityValidator.Validate<PaymentTypeEntity>(this, validationContext))
            {
                yield return result;
            }

            #endregion

            yield break;
        }

        #endregion

        /// <summary>
        /// PaymentStatus, EmployerPays, SubType and TrivialReason start at Unknown, every nullable
        /// number starts at 0, and sixteen of the twenty-three flags start true. Because the
        /// nullable numbers start at 0, the null branches in Validate only matter once a caller
        /// clears a value. Description, VarianceTypeText and MultiplierDesc keep their type
        /// defaults.
        /// </summary>
        public PaymentTypeEntity()
        {
            this.PaymentStatus = PaymentStatus.Unknown;
            this.HoursOrNumber = 0;
            this.RateOrAmount = 0;
            this.InGrossForTax = true;
            this.InGrossForNIC = true;
            this.InGrossForPension = true;
            this.InGrossForCCAEO = true;
            this.InGrossForCTAEO = true;
            this.InGrossForOtherAttachments = true;
            this.CustomReportOrder = 0;
            this.InGrossForAVC = true;
            this.BatchOrderWeekly = 0;
            this.BatchOrderTwoWeekly = 0;
            this.BatchOrderFourWeekly = 0;
            this.BatchOrderMonthly = 0;
            this.AutoAdvance = false;
            this.IncludeForHolidayAccrual = true;
            this.ClearTDAtYearEnd = true;
            this.IncludeIn12WeekAverage = true;
            this.EmployerPays = EmployerPays.Unknown;
            this.IncForVariance = false;
            this.VarianceType = 0;
            this.VarianceAmount = 0;
            this.BasePaymentRef = 0;
            this.IncForTimesheets = false;
            this.IncludeRateInMinimumWage = true;
            this.IncludeHoursInMinimumWage = true;
            this.MinimumWagePremium = false;
            this.IncludeInSalarySacrificeForPension = false;
            this.AutoEnrolmentFlag = true;
            this.InclPensionableHrs = true;
            this.APCFlag = true;
            this.BIKFlag = false;
            this.SubType = PaymentSubType.Unknown;
            this.TrivialReason = TrivialReason.Unknown;
            this.UncrystallisedFundsFlag = true;
            this.DRFlag = false;
        }

        #region Entity Properties

        /// <summary>
        /// Many property names differ from their columns; this one maps to Status. The attribute
        /// string, not the property name, names the column.
        /// </summary>
        [AccessColumnSource("Status")]
        public virtual PaymentStatus PaymentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Mirrors the hand-written empty check and 30-character check in Validate, so a new limit
        /// has to be changed in both places.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Description")]
        public virtual String Description
        {
            get;
            set;
        }

        /// <summary>
        /// Mapped to the HrsNo column and defaulted to 0 by the constructor.
        /// </summary>
        [AccessColumnSource("HrsNo")]
        public virtual Double? HoursOrNumber
        {
            get;
            set;
        }

        [AccessColumnSource("RateAmt")]
        public virtual Double? RateOrAmount
        {
            get;
            set;
        }

        [AccessColumnSource("TaxFlag")]
        public virtual Boolean InGrossForTax
        {
            get;
            set;
        }

        [AccessColumnSource("NICFlag")]
        public virtual Boolean InGrossForNIC
        {
            get;
            set;
        }

        [AccessColumnSource("PensnFlag")]
        public virtual Boolean InGrossForPension
        {
            get;
            set;
        }

        [AccessColumnSource("CCAEOFlag")]
        public virtual Boolean InGrossForCCAEO
        {
            get;
            set;
        }

        [AccessColumnSource("CTAEOFlag")]
        public virtual Boolean InGrossForCTAEO
        {
            get;
            set;
        }

        [AccessColumnSource("OtherAttachFlag")]
        public virtual Boolean InGrossForOtherAttachments
        {
            get;
            set;
        }

        /// <summary>
        /// Mirrors the hand-written negative-value check in Validate; the minimum of 0 appears in
        /// both places.
        /// </summary>
        [Range(typeof(Int16), "0", "", ErrorMessage = "")]
        [AccessColumnSource("CustomReportOrder")]
        public virtual Int16? CustomReportOrder
        {
            get;
            set;
        }

        [AccessColumnSource("AVCFlag")]
        public virtual Boolean InGrossForAVC
        {
            get;
            set;
        }

        /// <summary>
        /// The four batch-order columns, one per pay frequency, are independent nullable values
        /// that all default to 0.
        /// </summary>
        [AccessColumnSource("BatchOrderWeekly")]
        public virtual Int16? BatchOrderWeekly
        {
            get;
            set;
        }

        [AccessColumnSource("BatchOrderTwoWeekly")]
        public virtual Int16? BatchOrderTwoWeekly
        {
            get;
            set;
        }

        [AccessColumnSource("BatchOrderFourWeekly")]
        public virtual Int16? BatchOrderFourWeekly
        {
            get;
            set;
        }

        [AccessColumnSource("BatchOrderMonthly")]
        public virtual Int16? BatchOrderMonthly
        {
            get;
            set;
        }

        [AccessColumnSource("AutoAdv")]
        public virtual Boolean AutoAdvance
        {
            get;
            set;
        }

        [AccessColumnSource("HolidayAccrual")]
        public virtual Boolean IncludeForHolidayAccrual
        {
            get;
            set;
        }

        [AccessColumnSource("ClearYE")]
        public virtual Boolean ClearTDAtYearEnd
        {
            get;
            set;
        }

        [AccessColumnSource("Inc12Week")]
        public virtual Boolean IncludeIn12WeekAverage
        {
            get;
            set;
        }

        /// <summary>
        /// Enum-typed column defaulted to EmployerPays.Unknown by the constructor.
        /// </summary>
        [AccessColumnSource("ERPays")]
        public virtual EmployerPays EmployerPays
        {
            get;
            set;
        }

        [AccessColumnSource("IncForVariance")]
        public virtual Boolean IncForVariance
        {
            get;
            set;
        }

        [AccessColumnSource("VarianceType")]
        public virtual Int32? VarianceType
        {
            get;
            set;
        }

        [AccessColumnSource("VarianceAmount")]
        public virtual Double? VarianceAmount
        {
            get;
            set;
        }

        /// <summary>
        /// One of the few columns the constructor leaves unset, so it is null on a new entity.
        /// </summary>
        [AccessColumnSource("VarianceTypeText")]
        public virtual String VarianceTypeText
        {
            get;
            set;
        }

        [AccessColumnSource("BasePaymentRef")]
        public virtual Int32? BasePaymentRef
        {
            get;
            set;
        }

        /// <summary>
        /// Left unset by the constructor, so a new entity holds the FactorType default value.
        /// </summary>
        [AccessColumnSource("MultiplierDesc")]
        public virtual FactorType MultiplierDesc
        {
            get;
            set;
        }

        [AccessColumnSource("IncForTimesheets")]
        public virtual Boolean IncForTimesheets
        {
            get;
            set;
        }

        [AccessColumnSource("InclRateMinWage")]
        public virtual Boolean IncludeRateInMinimumWage
        {
            get;
            set;
        }

        [AccessColumnSource("InclHoursMinWage")]
        public virtual Boolean IncludeHoursInMinimumWage
        {
            get;
            set;
        }

        [AccessColumnSource("MinWagePremium")]
        public virtual Boolean MinimumWagePremium
        {
            get;
            set;
        }

        [AccessColumnSource("InclInSalarySac")]
        public virtual Boolean IncludeInSalarySacrificeForPension
        {
            get;
            set;
        }

        /// <summary>
        /// The only property in this class with an Audit attribute, marking it as an auditable
        /// company-data field.
        /// </summary>
        [Audit(AuditAreas.CompanyData, AuditableField = true)]
        [AccessColumnSource("AutoEnrolmentFlag")]
        public virtual Boolean AutoEnrolmentFlag
        {
            get;
            set;
        }

        [AccessColumnSource("InclPensionableHrs")]
        public virtual Boolean InclPensionableHrs
        {
            get;
            set;
        }

        [AccessColumnSource("APCFlag")]
        public virtual Boolean APCFlag
        {
            get;
            set;
        }

        [AccessColumnSource("BIKFlag")]
        public virtual Boolean BIKFlag
        {
            get;
            set;
        }

        /// <summary>
        /// SubType and TrivialReason are enum columns that both start at Unknown.
        /// </summary>
        [AccessColumnSource("SubType")]
        public virtual PaymentSubType SubType
        {
            get;
            set;
        }

        [AccessColumnSource("TrivialReason")]
        public virtual TrivialReason TrivialReason
        {
            get;
            set;
        }

        [AccessColumnSource("UncrystallisedFundsFlag")]
        public virtual Boolean UncrystallisedFundsFlag
        {
            get;
            set;
        }

        [AccessColumnSource("DRFlag")]
        public virtual Boolean DRFlag
        {
            get;
            set;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies all forty columns but not UID or the parent, so the clone keeps the default
        /// identifier from its own field initializer. A column added to the class is dropped by
        /// clones unless it is also listed here.
        /// </summary>
        public virtual Object Clone()
        {
            var paymentType = new PaymentTypeEntity()
            {
                PaymentStatus = this.PaymentStatus,
                Description = this.Description,
                HoursOrNumber = this.HoursOrNumber,
                RateOrAmount = this.RateOrAmount,
                InGrossForTax = this.InGrossForTax,
                InGrossForNIC = this.InGrossForNIC,
                InGrossForPension = this.InGrossForPension,
                InGrossForCCAEO = this.InGrossForCCAEO,
                InGrossForCTAEO = this.InGrossForCTAEO,
                InGrossForOtherAttachments = this.InGrossForOtherAttachments,
                CustomReportOrder = this.CustomReportOrder,
                InGrossForAVC = this.InGrossForAVC,
                BatchOrderWeekly = this.BatchOrderWeekly,
                BatchOrderTwoWeekly = this.BatchOrderTwoWeekly,
                BatchOrderFourWeekly = this.BatchOrderFourWeekly,
                BatchOrderMonthly = this.BatchOrderMonthly,
                AutoAdvance = this.AutoAdvance,
                IncludeForHolidayAccrual = this.IncludeForHolidayAccrual,
                ClearTDAtYearEnd = this.ClearTDAtYearEnd,
                IncludeIn12WeekAverage = this.IncludeIn12WeekAverage,
                EmployerPays = this.EmployerPays,
                IncForVariance = this.IncForVariance,
                VarianceType = this.VarianceType,
                VarianceAmount = this.VarianceAmount,
                VarianceTypeText = this.VarianceTypeText,
                BasePaymentRef = this.BasePaymentRef,
                MultiplierDesc = this.MultiplierDesc,
                IncForTimesheets = this.IncForTimesheets,
                IncludeRateInMinimumWage = this.IncludeRateInMinimumWage,
                IncludeHoursInMinimumWage = this.IncludeHoursInMinimumWage,
                MinimumWagePremium = this.MinimumWagePremium,
                IncludeInSalarySacrificeForPension = this.IncludeInSalarySacrificeForPension,
                AutoEnrolmentFlag = this.AutoEnrolmentFlag,
                InclPensionableHrs = this.InclPensionableHrs,
                APCFlag = this.APCFlag,
                BIKFlag = this.BIKFlag,
                SubType = this.SubType,
                TrivialReason = this.TrivialReason,
                UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
                DRFlag = this.DRFlag,
            };

            return paymentType;
        }

        #endregion

        #region Hashing

        /// <summary>
        /// Seeds with 37 and folds in every column through Entity.Hash in declaration order,
        /// leaving out UID. A new column that is not listed here will not affect the hash.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.PaymentStatus);
            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.HoursOrNumber);
            Entity.Hash(ref hash, this.RateOrAmount);
            Entity.Hash(ref hash, this.InGrossForTax);
            Entity.Hash(ref hash, this.InGrossForNIC);
            Entity.Hash(ref hash, this.InGrossForPension);
            Entity.Hash(ref hash, this.InGrossForCCAEO);
            Entity.Hash(ref hash, this.InGrossForCTAEO);
            Entity.Hash(ref hash, this.InGrossForOtherAttachments);
            Entity.Hash(ref hash, this.CustomReportOrder);
            Entity.Hash(ref hash, this.InGrossForAVC);
            Entity.Hash(ref hash, this.BatchOrderWeekly);
            Entity.Hash(ref hash, this.BatchOrderTwoWeekly);
            Entity.Hash(ref hash, this.BatchOrderFourWeekly);
            Entity.Hash(ref hash, this.BatchOrderMonthly);
            Entity.Hash(ref hash, this.AutoAdvance);
            Entity.Hash(ref hash, this.IncludeForHolidayAccrual);
            Entity.Hash(ref hash, this.ClearTDAtYearEnd);
            Entity.Hash(ref hash, this.IncludeIn12WeekAverage);
            Entity.Hash(ref hash, this.EmployerPays);
            Entity.Hash(ref hash, this.IncForVariance);
            Entity.Hash(ref hash, this.VarianceType);
            Entity.Hash(ref hash, this.VarianceAmount);
            Entity.Hash(ref hash, this.VarianceTypeText);
            Entity.Hash(ref hash, this.BasePaymentRef);
            Entity.Hash(ref hash, this.MultiplierDesc);
            Entity.Hash(ref hash, this.IncForTimesheets);
            Entity.Hash(ref hash, this.IncludeRateInMinimumWage);
            Entity.Hash(ref hash, this.IncludeHoursInMinimumWage);
            Entity.Hash(ref hash, this.MinimumWagePremium);
            Entity.Hash(ref hash, this.IncludeInSalarySacrificeForPension);
            Entity.Hash(ref hash, this.AutoEnrolmentFlag);
            Entity.Hash(ref hash, this.InclPensionableHrs);
            Entity.Hash(ref hash, this.APCFlag);
            Entity.Hash(ref hash, this.BIKFlag);
            Entity.Hash(ref hash, this.SubType);
            Entity.Hash(ref hash, this.TrivialReason);
            Entity.Hash(ref hash, this.UncrystallisedFundsFlag);
            Entity.Hash(ref hash, this.DRFlag);
            return hash;
        }

        #endregion
    }

    public class PaymentTypeIdentifier : IParentIdentifier
    {
        #region Identifier Properties

        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }

        #endregion

        #region Identifier Specific Properties

        /// <summary>
        /// PaymentReference is the key column, and it is the only value compared by Equals and
        /// GetHashCode below.
        /// </summary>
        [AccessColumnSource("PaymentReference")]
        public Int32 PaymentReference { get; set; }

        #endregion

        #region Identifier Methods

        /// <summary>
        /// Alias for PaymentReference, so writing AutoNumber writes the key column directly.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return this.PaymentReference; }
            set { this.PaymentReference = value; }
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies only PaymentReference; the clone's ProjectionType is null and its
        /// ConcurrencyToken is 0.
        /// </summary>
        public virtual Object Clone()
        {
            var id = new PaymentTypeIdentifier()
            {
                PaymentReference = this.PaymentReference
            };

            return id;
        }

        #endregion

        #region Hashing

        /// <summary>
        /// Uses PaymentReference alone, the same field Equals compares, so equal identifiers always
        /// hash alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, this.PaymentReference);

            return hash;
        }

        private Int32 Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        #endregion

        #region Equals

        /// <summary>
        /// Matches any PaymentTypeIdentifier, or subclass, with the same PaymentReference; for
        /// example, reference 12 with ProjectionType "A" equals reference 12 with ProjectionType
        /// null.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            //Perform nullity check
            if (obj == null)
            {
                return false;
            }

            //Perform type check and set to variable
            var other = obj as PaymentTypeIdentifier;

            //If we failed to set it then we don't share a type
            if (other == null)
            {
                return false;
            }

            //Check all identified fields match                    
            if (this.PaymentReference != other.PaymentReference)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
