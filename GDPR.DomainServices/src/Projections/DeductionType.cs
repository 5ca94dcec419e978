using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Snapshot of a deduction type; the description is searchable and the integer reference is
    /// not.
    /// </summary>
    public class DeductionType : BaseProjectedDomainEntity<DeductionTypeIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public DeductionType( IState state ) : base( state ) { }

        /// <summary>
        /// Ties this projection to its source entity type; keep it in step with the identifier type
        /// in the generic argument.
        /// </summary>
        public override Type EntityType { get { return typeof( DeductionTypeEntity ); } }

        /// <summary>
        /// Deduction Reference
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Deduction Description
        /// </summary>
        [IncludeInSearch( "Deduction Description" )]
        public string Description { get; set; }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // Reference is copied, and it is part of the hash below.
            return new DeductionType( base.State )
            {
                Reference       = this.Reference    ,
                Description     = this.Description
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // Both Reference and Description are hashed, so a change to either is detected.
            int hash = 37;

            Entity.Hash( ref hash, this.Reference       );
            Entity.Hash( ref hash, this.Description     );

            return hash;
        }
    }
}
