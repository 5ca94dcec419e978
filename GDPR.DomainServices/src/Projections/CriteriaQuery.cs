/*
 * Projects a saved criteria query as three stored strings: Name, Description and Query text. All
 * three are tagged for search. Clone copies all three, and GetHashCode folds in the same three in
 * the same order.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Projection keyed by CriteriaQueryIdentifier. Its IState is forwarded to the base class and
    /// reused by Clone.
    /// </summary>
    public class CriteriaQuery : BaseProjectedDomainEntity<CriteriaQueryIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public CriteriaQuery( IState state ) : base( state ) { }

        /// <summary>
        /// Returns CriteriaQueryEntity as the entity type, a constant for every instance.
        /// </summary>
        public override Type EntityType { get { return typeof( CriteriaQueryEntity ); } }

        /// <summary>
        /// Name
        /// </summary>
        [IncludeInSearch("")]
        public string      Name             { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [IncludeInSearch("")]
        public string      Description      { get; set; }

        /// <summary>
        /// Query
        /// </summary>
        [IncludeInSearch("")]
        public string      Query            { get; set; }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // The new instance shares the source's State, and all three strings are assigned.
            return new CriteriaQuery( base.State )
            {
                Name            = this.Name             ,
                Description     = this.Description      ,
                Query           = this.Query
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The seed 37 is updated in place by each Entity.Hash call below.
            int hash = 37;

            Entity.Hash( ref hash, this.Name                    );
            Entity.Hash( ref hash, this.Description             );
            Entity.Hash( ref hash, this.Query                   );

            // A change to Name, Description or Query alters the input to the hash.
            return hash;
        }
    }
}
