/*
 * Carries one attachment band row: an attachment reference, a pay period, an effective date, an
 * earnings range with its deduction settings, and descriptive and admin fields. Those last seven
 * fields have the same names and types as in ViewAttachmentTypesProjection. Clone copies all 15
 * properties onto a new instance constructed with the same State. GetHashCode passes the same 15,
 * in declaration order, through Entity.Hash from a seed of 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAttachmentBandsProjection : BaseProjectedDomainEntity<ViewAttachmentBandsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// AttachReference is the only non-nullable property here, so it is never null: a new
        /// instance starts at 0, and a clone of one also reads 0.
        /// </summary>
        public virtual Int32 AttachReference { get; set; }

        /// <summary>
        /// Byte? limits PayPeriod to 0 through 255 when it is set.
        /// </summary>
        public virtual Byte? PayPeriod { get; set; }

        public virtual DateTime? EffectiveFrom { get; set; }

        /// <summary>
        /// Nothing checks that AttachEarningsFrom is at most AttachEarningsTo, and either one can
        /// be null on its own.
        /// </summary>
        public virtual Double? AttachEarningsFrom { get; set; }

        public virtual Double? AttachEarningsTo { get; set; }

        public virtual Double? Deduction { get; set; }

        /// <summary>
        /// IsPercentage is an Int32? rather than a bool, so it can hold any integer or null; this
        /// class gives no meaning to particular values.
        /// </summary>
        public virtual Int32? IsPercentage { get; set; }

        public virtual Double? MinimumDeduction { get; set; }

        public virtual String DefaultDescription { get; set; }

        public virtual String AltDescription { get; set; }

        public virtual String AttType { get; set; }

        public virtual Int16? CalcStatus { get; set; }

        public virtual Int16? CustomReportOrder { get; set; }

        public virtual Int32? AdminCharged { get; set; }

        public virtual Double? AdminCost { get; set; }
        #endregion

        #region Constructors
        public ViewAttachmentBandsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAttachmentBandsEntity); }
        }

        public override object Clone()
        {
            ViewAttachmentBandsProjection viewAttachmentBandsProjection = new ViewAttachmentBandsProjection(this.State)
            {
                    AttachReference = this.AttachReference
                    ,PayPeriod = this.PayPeriod
                    ,EffectiveFrom = this.EffectiveFrom
                    ,AttachEarningsFrom = this.AttachEarningsFrom
                    ,AttachEarningsTo = this.AttachEarningsTo
                    ,Deduction = this.Deduction
                    ,IsPercentage = this.IsPercentage
                    ,MinimumDeduction = this.MinimumDeduction
                    ,DefaultDescription = this.DefaultDescription
                    ,AltDescription = this.AltDescription
                    ,AttType = this.AttType
                    ,CalcStatus = this.CalcStatus
                    ,CustomReportOrder = this.CustomReportOrder
                    ,AdminCharged = this.AdminCharged
                    ,AdminCost = this.AdminCost
            };

            return viewAttachmentBandsProjection;
        }

        /// <summary>
        /// Seeds with 37 and passes the running value by reference to Entity.Hash once per
        /// property, so the order of these 15 calls is part of the result.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, AttachReference);
                Entity.Hash(ref hash, PayPeriod);
                Entity.Hash(ref hash, EffectiveFrom);
                Entity.Hash(ref hash, AttachEarningsFrom);
                Entity.Hash(ref hash, AttachEarningsTo);
                Entity.Hash(ref hash, Deduction);
                Entity.Hash(ref hash, IsPercentage);
                Entity.Hash(ref hash, MinimumDeduction);
                Entity.Hash(ref hash, DefaultDescription);
                Entity.Hash(ref hash, AltDescription);
                Entity.Hash(ref hash, AttType);
                Entity.Hash(ref hash, CalcStatus);
                Entity.Hash(ref hash, CustomReportOrder);
                Entity.Hash(ref hash, AdminCharged);
                Entity.Hash(ref hash, AdminCost);
                return hash;
            }
        }

        
        #endregion

    }
}
