/*
 * Carries one flat record of 24 settable payment values as a projected domain entity bound to an
 * IState given to the base class, reporting ViewEmployeePaymentHistoryEntity as its entity type.
 * Clone copies every property into a new instance that shares the same State. GetHashCode folds
 * every property, in declaration order from seed 37, through Entity.Hash, so both lists must be
 * kept in step with the property set.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
    public class ViewEmployeePaymentHistoryProjection : BaseProjectedDomainEntity<ViewEmployeePaymentHistoryIdentifier>
    {
        public ViewEmployeePaymentHistoryProjection(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(ViewEmployeePaymentHistoryEntity);
            }
        }

        /// <summary>
        /// Every property is a string, bool or (nullable) number, so the copy shares no mutable
        /// property data with the source; only the State reference is passed through. The result is
        /// typed as object and must be cast.
        /// </summary>
        public override object Clone()
        {
            return new ViewEmployeePaymentHistoryProjection(this.State)
            {
                HistoryRef = HistoryRef,
                PaymentReference = PaymentReference,
                PaymentInstance = PaymentInstance,
                PaymentStatus = PaymentStatus,
                PaymentDescription = PaymentDescription,
                PaymentTaxFlag = PaymentTaxFlag,
                PaymentNICFlag = PaymentNICFlag,
                PaymentPensnFlag = PaymentPensnFlag,
                PaymentCCAEOFlag = PaymentCCAEOFlag,
                PaymentCTAEOFlag = PaymentCTAEOFlag,
                PaymentOtherAttachFlag = PaymentOtherAttachFlag,
                PaymentHrsNoCur = PaymentHrsNoCur,
                PaymentHrsNoHol = PaymentHrsNoHol,
                PaymentRateAmtCur = PaymentRateAmtCur,
                PaymentRateAmtHol = PaymentRateAmtHol,
                PaymentAmtCur = PaymentAmtCur,
                PaymentAmtHol = PaymentAmtHol,
                PaymentAmtTotal = PaymentAmtTotal,
                PaymentValueTD = PaymentValueTD,
                BIKFlag = BIKFlag,
                PaymentType = PaymentType,
                TrivialReason = TrivialReason,
                UncrystallisedFundsFlag = UncrystallisedFundsFlag,
                DRFlag = DRFlag
            };
        }

        /// <summary>
        /// The hash depends only on the seed and these 24 values, and nothing from the base class
        /// enters it. unchecked lets repeated mixing wrap around past the int range instead of
        /// throwing when overflow checking is on. Reordering the calls or changing the seed changes
        /// every result.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = 37;
                Entity.Hash(ref hashCode, HistoryRef);
                Entity.Hash(ref hashCode, PaymentReference);
                Entity.Hash(ref hashCode, PaymentInstance);
                Entity.Hash(ref hashCode, PaymentStatus);
                Entity.Hash(ref hashCode, PaymentDescription);
                Entity.Hash(ref hashCode, PaymentTaxFlag);
                Entity.Hash(ref hashCode, PaymentNICFlag);
                Entity.Hash(ref hashCode, PaymentPensnFlag);
                Entity.Hash(ref hashCode, PaymentCCAEOFlag);
                Entity.Hash(ref hashCode, PaymentCTAEOFlag);
                Entity.Hash(ref hashCode, PaymentOtherAttachFlag);
                Entity.Hash(ref hashCode, PaymentHrsNoCur);
                Entity.Hash(ref hashCode, PaymentHrsNoHol);
                Entity.Hash(ref hashCode, PaymentRateAmtCur);
                Entity.Hash(ref hashCode, PaymentRateAmtHol);
                Entity.Hash(ref hashCode, PaymentAmtCur);
                Entity.Hash(ref hashCode, PaymentAmtHol);
                Entity.Hash(ref hashCode, PaymentAmtTotal);
                Entity.Hash(ref hashCode, PaymentValueTD);
                Entity.Hash(ref hashCode, BIKFlag);
                Entity.Hash(ref hashCode, PaymentType);
                Entity.Hash(ref hashCode, TrivialReason);
                Entity.Hash(ref hashCode, UncrystallisedFundsFlag);
                Entity.Hash(ref hashCode, DRFlag);

                return hashCode;
            }
        }
        public virtual string HistoryRef { get; set; }

        /// <summary>
        /// PaymentReference and PaymentInstance are non-nullable, so an unset value reads as 0.
        /// </summary>
        public virtual int PaymentReference { get; set; }

        public virtual short PaymentInstance { get; set; }

        public virtual string PaymentStatus { get; set; }

        public virtual string PaymentDescription { get; set; }

        /// <summary>
        /// These flags are plain bool, so an unset flag reads as false and cannot be told apart
        /// from a real false. ViewEmployeePayElementHistoryProjection declares the same names as
        /// int?, which can also hold null or other integers.
        /// </summary>
        public virtual bool PaymentTaxFlag { get; set; }

        public virtual bool PaymentNICFlag { get; set; }

        public virtual bool PaymentPensnFlag { get; set; }

        public virtual bool PaymentCCAEOFlag { get; set; }

        public virtual bool PaymentCTAEOFlag { get; set; }

        public virtual bool PaymentOtherAttachFlag { get; set; }

        /// <summary>
        /// Hours, rates and amounts are each nullable and stored as given. PaymentAmtTotal is not
        /// computed from the current and holiday amounts here.
        /// </summary>
        public virtual double? PaymentHrsNoCur { get; set; }

        public virtual double? PaymentHrsNoHol { get; set; }

        public virtual double? PaymentRateAmtCur { get; set; }

        public virtual double? PaymentRateAmtHol { get; set; }

        public virtual double? PaymentAmtCur { get; set; }

        public virtual double? PaymentAmtHol { get; set; }

        public virtual double? PaymentAmtTotal { get; set; }

        public virtual double? PaymentValueTD { get; set; }

        public virtual bool BIKFlag { get; set; }

        /// <summary>
        /// PaymentType and TrivialReason stay nullable short values even though the flags around
        /// them are bool.
        /// </summary>
        public virtual short? PaymentType { get; set; }

        public virtual short? TrivialReason { get; set; }

        public virtual bool UncrystallisedFundsFlag { get; set; }

        public virtual bool DRFlag { get; set; }
    }
}
