/*
 * Carries one audit record as a nullable date, a user name and a free-text details string. Clone
 * copies the three properties onto a new instance constructed with the same State. GetHashCode
 * passes them through Entity.Hash from a seed of 37.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewAuditRecordsProjection : BaseProjectedDomainEntity<ViewAuditRecordsIdentifier>
    {
        #region Public Properties
        public virtual DateTime? DateOfAction { get; set; }

        public virtual String UserName { get; set; }

        public virtual String Details { get; set; }
        #endregion

        #region Constructors
        public ViewAuditRecordsProjection(IState state)
            : base(state)
        {
        }
        #endregion
        
        #region Override Methods
        public override System.Type EntityType
        {
            get { return typeof(ViewAuditRecordsEntity); }
        }

        public override object Clone()
        {
            ViewAuditRecordsProjection viewAuditRecordsProjection = new ViewAuditRecordsProjection(this.State)
            {
                    DateOfAction = this.DateOfAction
                    ,UserName = this.UserName
                    ,Details = this.Details
            };

            return viewAuditRecordsProjection;
        }

        /// <summary>
        /// The hash covers only these three properties, so two records with equal values here hash
        /// alike even if their State differs.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 37;
                Entity.Hash(ref hash, DateOfAction);
                Entity.Hash(ref hash, UserName);
                Entity.Hash(ref hash, Details);
                return hash;
            }
        }

        
        #endregion

    }
}
