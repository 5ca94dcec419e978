/*
 * Projects a department as a single searchable string, DepartmentName. Clone copies that string,
 * and GetHashCode folds only that string into the seed.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Projection keyed by DepartmentIdentifier. Its IState is forwarded to the base class and
    /// reused by Clone.
    /// </summary>
    public class Department : BaseProjectedDomainEntity<DepartmentIdentifier>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="state">State object which holds current SDK.DomainServices.Identifier details</param>
        public Department( IState state ) : base( state ) { }

        /// <summary>
        /// Returns DepartmentEntity as the entity type for every instance.
        /// </summary>
        public override Type EntityType { get { return typeof( DepartmentEntity ); } }

        #region IncludeInSearch(Paths)

        /// <summary>Department Name</summary>
        [IncludeInSearch( "Department Name" )]
        public string DepartmentName { get; set; }

        #endregion

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>Clone of this entity</returns>
        public override object Clone()
        {
            // DepartmentName is the only property to carry over.
            return new Department( base.State )
            {
                DepartmentName = this.DepartmentName
            };
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            // The hash starts from 37, like the other projections.
            int hash = 37;

            // DepartmentName is the only input to the hash.
            Entity.Hash( ref hash, this.DepartmentName );

            return hash;

        }
    }
}
