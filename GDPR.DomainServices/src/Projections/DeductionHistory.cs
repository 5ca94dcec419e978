using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Snapshot of one deduction history entry; only the description is searchable, while the
    /// process date is kept for change detection.
    /// </summary>
    public class DeductionHistory : BaseProjectedDomainEntity<DeductionHistoryIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public DeductionHistory( IState state ) : base( state ) { }

        /// <summary>
        /// Ties this projection to its source entity type; keep it in step with the identifier type
        /// in the generic argument.
        /// </summary>
        public override Type EntityType { get { return typeof( DeductionHistoryEntity ); } }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // Both fields are copied; DateTime is a value type, so the clone's date is independent
            // of the source.
            return new DeductionHistory( base.State )
            {
                Description         = this.Description
            ,   ProcessDate         = this.ProcessDate
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The process date is part of the hash, so moving an entry to another date counts as a
            // change even if its description is unchanged.
            int hash = 37;

            Entity.Hash( ref hash, this.Description     );
            Entity.Hash( ref hash, this.ProcessDate     );

            return hash;
        }

        #region IncludeInSearch(Paths)

        /// <summary>
        /// Deduction Description
        /// </summary>
        [IncludeInSearch( "Deduction Description" )]
        public string Description   { get; set; }

        /// <summary>
        /// Process Date
        /// </summary>
        /// <remarks>No index, number range not supported by db search</remarks>
        public DateTime ProcessDate  { get; set; }

        #endregion
    }
}
