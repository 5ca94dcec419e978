using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Searchable snapshot of a custom report; only its description is searched.
    /// </summary>
    public class CustomReport : BaseProjectedDomainEntity<CustomReportIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public CustomReport( IState state ) : base( state ) { }

        /// <summary>
        /// Ties this projection to its source entity type; keep it in step with the identifier type
        /// in the generic argument.
        /// </summary>
        public override Type EntityType { get { return typeof( CustomReportEntity ); } }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // The description is the only field, so the clone is complete and hashes the same as
            // its source.
            return new CustomReport( base.State )
            {
                Description = this.Description
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // A change to the description is the only change this hash can detect.
            int hash = 37;

            Entity.Hash( ref hash, this.Description       );

            return hash;
        }

        #region IncludeInSearch(Paths)

        /// <summary>
        /// Custom Report Description
        /// </summary>
        [IncludeInSearch( "Custom Report Description" )]
        public string Description     { get; set; }

        #endregion
    }
}
