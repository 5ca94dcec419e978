/*
 * Holds one appraisal row as five nullable properties on top of BaseProjectedDomainEntity. Clone
 * builds a new instance, constructed with the same State, and copies each property onto it.
 * GetHashCode passes the same five properties, in declaration order, through Entity.Hash into one
 * value.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAppraisalsProjection : BaseProjectedDomainEntity<ViewAppraisalsIdentifier>
    {
        #region Public Properties
        /// <summary>
        /// All three dates are nullable, so an unset date stays null in copies and reaches
        /// Entity.Hash as null rather than as a default date.
        /// </summary>
        public virtual DateTime? DateOfAppraisal { get; set; }

        public virtual DateTime? NextInterimReview { get; set; }

        public virtual DateTime? NextAppraisal { get; set; }

        public virtual String ReviewedBy { get; set; }

        public virtual String Notes { get; set; }
        #endregion

        #region Constructors
        public ViewAppraisalsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAppraisalsEntity); }
        }

        public override object Clone()
        {
            // This passes the same State reference, not a rebuilt one, so the copy and the source
            // share it.
            ViewAppraisalsProjection viewAppraisalsProjection = new ViewAppraisalsProjection(this.State)
            {
                    DateOfAppraisal = this.DateOfAppraisal
                    ,NextInterimReview = this.NextInterimReview
                    ,NextAppraisal = this.NextAppraisal
                    ,ReviewedBy = this.ReviewedBy
                    ,Notes = this.Notes
            };

            return viewAppraisalsProjection;
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, DateOfAppraisal);
                Entity.Hash(ref hash, NextInterimReview);
                Entity.Hash(ref hash, NextAppraisal);
                Entity.Hash(ref hash, ReviewedBy);
                Entity.Hash(ref hash, Notes);
                return hash;
            }
        }

        
        #endregion

    }
}
