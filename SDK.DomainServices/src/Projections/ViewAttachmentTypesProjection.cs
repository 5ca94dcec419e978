/*
 * Carries one attachment type row: a reference, two descriptions, a type code, two Int16? settings
 * and an admin charge pair. These eight properties share names and types with AttachReference and
 * the last seven properties of ViewAttachmentBandsProjection. Clone copies all eight onto a new
 * instance constructed with the same State, and GetHashCode passes them through Entity.Hash from
 * 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAttachmentTypesProjection : BaseProjectedDomainEntity<ViewAttachmentTypesIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// AttachReference is non-nullable, so unlike the other seven it defaults to 0 and is never
        /// null.
        /// </summary>
        public virtual Int32 AttachReference { get; set; }

        public virtual String DefaultDescription { get; set; }

        public virtual String AltDescription { get; set; }

        public virtual String AttType { get; set; }

        public virtual Int16? CalcStatus { get; set; }

        public virtual Int16? CustomReportOrder { get; set; }

        /// <summary>
        /// AdminCharged is an Int32? and AdminCost a Double?; the class keeps them independent, so
        /// either can be set without the other.
        /// </summary>
        public virtual Int32? AdminCharged { get; set; }

        public virtual Double? AdminCost { get; set; }
        #endregion

        #region Constructors
        public ViewAttachmentTypesProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAttachmentTypesEntity); }
        }

        public override object Clone()
        {
            ViewAttachmentTypesProjection viewAttachmentTypesProjection = new ViewAttachmentTypesProjection(this.State)
            {
                    AttachReference = this.AttachReference
                    ,DefaultDescription = this.DefaultDescription
                    ,AltDescription = this.AltDescription
                    ,AttType = this.AttType
                    ,CalcStatus = this.CalcStatus
                    ,CustomReportOrder = this.CustomReportOrder
                    ,AdminCharged = this.AdminCharged
                    ,AdminCost = this.AdminCost
            };

            return viewAttachmentTypesProjection;
        }

        /// <summary>
        /// Eight calls run in declaration order, so the same values in the same order give the same
        /// hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, AttachReference);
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
