/*
 * Models one payment history row for the data layer. Each mapped property is tied to a column
 * through AccessColumnSource, and the constructor fills defaults so a new row starts included in
 * every gross with zero figures. The row's key lives in a PaymentHistoryIdentifier held in uid.
 * Parent keeps no key of its own: it reads and writes HistoryRef inside that identifier, so the
 * row key and the parent link stay in one object. Validate yields its own description checks
 * before whatever EntityValidator reports, and Clone and GetHashCode both work on data fields
 * only, leaving the identifier out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;

namespace SDK.DomainServices
{
    [AccessTableSource("sgtbl_PaymentHistory")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentHistoryEntityMetadata))]
    public class PaymentHistoryEntity : IDomainEntity
    {
        [AccessColumnSource("Reference")]
        public virtual int Reference { get; set; }
        [AccessColumnSource("ProcessDate")]
        public virtual System.DateTime ProcessDate { get; set; }
        [AccessColumnSource("Status")]
        public virtual PaymentStatus PaymentStatus { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength = 1)]
        [AccessColumnSource("Description")]
        public virtual string Description { get; set; }
        [AccessColumnSource("TaxFlag")]
        public virtual bool InGrossForTax { get; set; }
        [AccessColumnSource("NICFlag")]
        public virtual bool InGrossForNIC { get; set; }
        [AccessColumnSource("PensnFlag")]
        public virtual bool InGrossForPension { get; set; }
        [AccessColumnSource("CCAEOFlag")]
        public virtual bool InGrossForCCAEO { get; set; }
        [AccessColumnSource("CTAEOFlag")]
        public virtual bool InGrossForCTAEO { get; set; }
        [AccessColumnSource("OtherAttachFlag")]
        public virtual bool InGrossForOtherAttachments { get; set; }
        [AccessColumnSource("HrsNoCur")]
        public virtual double? CurrentHoursOrNumber { get; set; }
        [AccessColumnSource("HrsNoHol")]
        public virtual double? HrsNoHol { get; set; }
        [AccessColumnSource("RateAmtCur")]
        public virtual double? CurrentRateOrAmount { get; set; }
        [AccessColumnSource("RateAmtHol")]
        public virtual double? RateAmtHol { get; set; }
        [AccessColumnSource("AmtCur")]
        public virtual double? AmtCur { get; set; }
        [AccessColumnSource("AmtHol")]
        public virtual double? AmtHol { get; set; }
        [AccessColumnSource("AmtTotal")]
        public virtual double? AmtTotal { get; set; }
        [AccessColumnSource("ValueTD")]
        public virtual double? TotalToDate { get; set; }
        [AccessColumnSource("SubType")]
        public virtual PaymentSubType SubType { get; set; }
        [AccessColumnSource("TrivialReason")]
        public virtual TrivialReason TrivialReason { get; set; }
        [AccessColumnSource("BIKFlag")]
        public virtual bool BIKFlag { get; set; }
        [AccessColumnSource("UncrystallisedFundsFlag")]
        public virtual bool UncrystallisedFundsFlag { get; set; }
        [AccessColumnSource("DRFlag")]
        public virtual bool DRFlag { get; set; }

        /// <summary>
        /// Sets defaults for a fresh row: status Included, all six gross flags true, every nullable
        /// figure 0 rather than null, both enums None and the remaining three flags false.
        /// ProcessDate and Description are not set, so they stay DateTime.MinValue and null; a null
        /// Description passes both description checks in Validate.
        /// </summary>
        public PaymentHistoryEntity()
        {
            Reference = 0;
            PaymentStatus = PaymentStatus.Included;
            InGrossForTax = true;
            InGrossForNIC = true;
            InGrossForPension = true;
            InGrossForCCAEO = true;
            InGrossForCTAEO = true;
            InGrossForOtherAttachments = true;
            CurrentHoursOrNumber = 0;
            HrsNoHol = 0;
            CurrentRateOrAmount = 0;
            RateAmtHol = 0;
            AmtCur = 0;
            AmtHol = 0;
            AmtTotal = 0;
            TotalToDate = 0;
            SubType = PaymentSubType.None;
            TrivialReason = TrivialReason.None;
            BIKFlag = false;
            UncrystallisedFundsFlag = false;
            DRFlag = false;
        }

        /// <summary>
        /// Holds the whole key for the row, including the HistoryRef that Parent reads and writes.
        /// It starts non-null so Parent and Validate work on a new entity, and it becomes null only
        /// if UID is set to null.
        /// </summary>
        private PaymentHistoryIdentifier uid = new PaymentHistoryIdentifier();

        /// <summary>
        /// The setter casts explicitly, so assigning any identifier that is not a
        /// PaymentHistoryIdentifier throws InvalidCastException, while null is stored as null.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = (PaymentHistoryIdentifier)value;
            }
        }
        /// <summary>
        /// Single UpdateHistoryIdentifier instance handed out by Parent; its HistoryReference is
        /// refreshed from uid on every read rather than kept in step by any other code here.
        /// </summary>
        private UpdateHistoryIdentifier parent = new UpdateHistoryIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                // Copies uid.HistoryRef into the shared parent object before returning it; when
                // uid is null the copy is skipped and the last copied value comes back unchanged.
                if (uid != null)
                {
                    parent.HistoryReference = this.uid.HistoryRef;
                }
                return parent;
            }
            set
            {
                if (uid == null)
                {
                    uid = new PaymentHistoryIdentifier();
                }
                // Stores the parent's key in uid.HistoryRef rather than in the parent field; null
                // clears it. A value that is not an UpdateHistoryIdentifier makes the as cast
                // yield null, and reading HistoryReference from that throws
                // NullReferenceException.
                uid.HistoryRef = value == null ? null : (value as UpdateHistoryIdentifier).HistoryReference;

            }
        }
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        public virtual Type IdentityType
        {
            get
            {
                return typeof(PaymentHistoryIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(UpdateHistoryIdentifier);
            }
        }

        /// <summary>
        /// Iterator, so checks run only as the caller enumerates, in this order: UID, empty
        /// Description, over-long Description, then everything EntityValidator.Validate returns for
        /// this entity and context.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Flags a Description that is empty but not null; a null Description is not reported
            // here.
            if (validationContext.ShouldValidate("Description") && Description != null && Description == string.Empty)
            {
                yield return new ValidationResult("This field cannot be empty.", "Description", this.UID, this.Parent);
            }
            // Example: a 31-character Description yields the maximum-length result, while one of
            // 30 yields nothing; the limit matches the StringLength attribute on the property.
            if (validationContext.ShouldValidate("Description") && !string.IsNullOrEmpty(Description) && Description.Length > 30)
            {
                yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Description", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        /// <summary>
        /// Copies every mapped data field into a new entity but not the identifier. The copy gets a
        /// fresh PaymentHistoryIdentifier from the field initializer, with null HistoryRef and zero
        /// Instance and PaymentReference, so Parent on the copy reports a null HistoryReference.
        /// </summary>
        public virtual object Clone()
        {
            return new PaymentHistoryEntity
            {
                Reference = this.Reference,
                ProcessDate = this.ProcessDate,
                PaymentStatus = this.PaymentStatus,
                Description = this.Description,
                InGrossForTax = this.InGrossForTax,
                InGrossForNIC = this.InGrossForNIC,
                InGrossForPension = this.InGrossForPension,
                InGrossForCCAEO = this.InGrossForCCAEO,
                InGrossForCTAEO = this.InGrossForCTAEO,
                InGrossForOtherAttachments = this.InGrossForOtherAttachments,
                CurrentHoursOrNumber = this.CurrentHoursOrNumber,
                HrsNoHol = this.HrsNoHol,
                CurrentRateOrAmount = this.CurrentRateOrAmount,
                RateAmtHol = this.RateAmtHol,
                AmtCur = this.AmtCur,
                AmtHol = this.AmtHol,
                AmtTotal = this.AmtTotal,
                TotalToDate = this.TotalToDate,
                SubType = this.SubType,
                TrivialReason = this.TrivialReason,
                BIKFlag = this.BIKFlag,
                UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
                DRFlag = this.DRFlag,
            };
        }

        public override int GetHashCode()
        {
            // Excludes UID from the hash.
            int hash = 37;

            // Folds each data field into hash in declaration order, starting from 37. Rows that
            // differ only in their key hash alike, and changing any field after the entity is
            // placed in a hashed collection changes its hash.
            Entity.Hash(ref hash, Reference);
            Entity.Hash(ref hash, ProcessDate);
            Entity.Hash(ref hash, PaymentStatus);
            Entity.Hash(ref hash, Description);
            Entity.Hash(ref hash, InGrossForTax);
            Entity.Hash(ref hash, InGrossForNIC);
            Entity.Hash(ref hash, InGrossForPension);
            Entity.Hash(ref hash, InGrossForCCAEO);
            Entity.Hash(ref hash, InGrossForCTAEO);
            Entity.Hash(ref hash, InGrossForOtherAttachments);
            Entity.Hash(ref hash, CurrentHoursOrNumber);
            Entity.Hash(ref hash, HrsNoHol);
            Entity.Hash(ref hash, CurrentRateOrAmount);
            Entity.Hash(ref hash, RateAmtHol);
            Entity.Hash(ref hash, AmtCur);
            Entity.Hash(ref hash, AmtHol);
            Entity.Hash(ref hash, AmtTotal);
            Entity.Hash(ref hash, TotalToDate);
            Entity.Hash(ref hash, SubType);
            Entity.Hash(ref hash, TrivialReason);
            Entity.Hash(ref hash, BIKFlag);
            Entity.Hash(ref hash, UncrystallisedFundsFlag);
            Entity.Hash(ref hash, DRFlag);

            return hash;
        }
    }
}
