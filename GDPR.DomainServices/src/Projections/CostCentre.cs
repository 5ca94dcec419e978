using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Searchable snapshot of a cost centre; the name is the only field searched, copied and
    /// hashed.
    /// </summary>
    public class CostCentre : BaseProjectedDomainEntity<CostCentreIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public CostCentre( IState state ) : base( state ) { }

        /// <summary>
        /// Ties this projection to its source entity type; keep it in step with the identifier type
        /// in the generic argument.
        /// </summary>
        public override Type EntityType { get { return typeof( CostCentreEntity ); } }

        /// <summary>
        /// CostCentreName
        /// </summary>
        [IncludeInSearch( "Cost Centre Name" )]
        public string Name { get; set; }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // The clone carries the only data field, so it hashes the same as its source.
            return new CostCentre( base.State )
                    {
                        Name = this.Name
                    };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // A null name is still folded in, so cost centres without a name share one hash value.
            int hash = 37;

            Entity.Hash( ref hash, this.Name                   );

            return hash;
        }
    }
}
