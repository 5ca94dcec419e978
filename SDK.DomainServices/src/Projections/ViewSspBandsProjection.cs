/*
 * Holds one band record as a projection bound to an IState. The record has a reference, band,
 * rate, and from and to amounts, the same four amounts for the previous year, and an
 * end-of-tax-year date. Clone and GetHashCode cover the same ten properties in the same order.
 */
using System;

using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewSspBandsProjection : BaseProjectedDomainEntity<ViewSspBandsIdentifier>
    {
        #region Constructors

        /// <summary>
        /// A new instance has SSPBandReference 0, SSPBand and SSPRate 0.0, EndOfTaxYear
        /// DateTime.MinValue, and the six nullable range and previous-year columns null.
        /// </summary>
        public ViewSspBandsProjection(IState state) : base(state) { }

        #endregion
    
        /// <summary>
        /// Returns the same Type object for every instance.
        /// </summary>
        public override Type EntityType { get { return typeof(ViewSspBandsEntity);}}

        public override object Clone()
        {
            // Every property is a value type or a nullable value type, so the copy, built with
            // this instance's State, shares no property values that an edit on one side could
            // change on the other.
            return new ViewSspBandsProjection(State) 
            { 
                SSPBandReference = SSPBandReference,
                SSPBand = SSPBand,
                SSPRate = SSPRate,
                SSPFrom = SSPFrom,
                SSPTo = SSPTo,
                SSPBandPrvYr = SSPBandPrvYr,
                SSPRatePrvYr = SSPRatePrvYr,
                SSPFromPrvYr = SSPFromPrvYr,
                SSPToPrvYr = SSPToPrvYr,
                EndOfTaxYear = EndOfTaxYear 
            };
        }

        public override int GetHashCode()
        {
            int hashCode = 37;
            // The first three values hashed are non-nullable and always contribute a value.
            Entity.Hash(ref hashCode, SSPBandReference);
            Entity.Hash(ref hashCode, SSPBand);
            Entity.Hash(ref hashCode, SSPRate);
            Entity.Hash(ref hashCode, SSPFrom);
            Entity.Hash(ref hashCode, SSPTo);
            // The previous-year columns are all Double? and may pass null.
            Entity.Hash(ref hashCode, SSPBandPrvYr);
            Entity.Hash(ref hashCode, SSPRatePrvYr);
            Entity.Hash(ref hashCode, SSPFromPrvYr);
            Entity.Hash(ref hashCode, SSPToPrvYr);
            // EndOfTaxYear is a non-nullable DateTime, hashed last here and copied last in Clone.
            Entity.Hash(ref hashCode, EndOfTaxYear);
            return hashCode;
        }
        
        #region Fields

        /// <summary> ViewSspBands.SSPBandReference </summary>
        public virtual Int16 SSPBandReference { get; set; }

        /// <summary> ViewSspBands.SSPBand </summary>
        public virtual Double SSPBand { get; set; }

        /// <summary> ViewSspBands.SSPRate </summary>
        public virtual Double SSPRate { get; set; }

        /// <summary> ViewSspBands.SSPFrom </summary>
        public virtual Double? SSPFrom { get; set; }

        /// <summary> ViewSspBands.SSPTo </summary>
        public virtual Double? SSPTo { get; set; }

        /// <summary> ViewSspBands.SSPBandPrvYr </summary>
        public virtual Double? SSPBandPrvYr { get; set; }

        /// <summary> ViewSspBands.SSPRatePrvYr </summary>
        public virtual Double? SSPRatePrvYr { get; set; }

        /// <summary> ViewSspBands.SSPFromPrvYr </summary>
        public virtual Double? SSPFromPrvYr { get; set; }

        /// <summary> ViewSspBands.SSPToPrvYr </summary>
        public virtual Double? SSPToPrvYr { get; set; }

        /// <summary> ViewSspBands.EndOfTaxYear </summary>
        public virtual DateTime EndOfTaxYear { get; set; }
        #endregion
    }
}
