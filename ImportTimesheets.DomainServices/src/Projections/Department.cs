/*
 * Holds a department record as a read model, with a name and a reference on top of a state object
 * supplied by the caller. It reports DepartmentEntity as its underlying entity type and provides
 * copy and hash behaviour for the projection.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    /// <summary>
    /// Read model of a department record.
    /// </summary>
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class Department : BaseProjectedDomainEntity<DepartmentIdentifier>
    {
        /// <summary>
        /// The state goes only to the base class, and both string properties stay null until a
        /// caller sets them.
        /// </summary>
        public Department(IState state) : base(state)
        {
        }

        /// <summary>
        /// This reports DepartmentEntity, not this projection class, as the entity type behind the
        /// read model.
        /// </summary>
        public override Type EntityType { get { return typeof(DepartmentEntity); } }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String DepartmentName { get; set; }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String DepartmentReference { get; set; }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Object Clone()
        {
            // The copy shares State and copies DepartmentName and DepartmentReference.
            return new Department(this.State)
            {
                DepartmentName = this.DepartmentName,
                DepartmentReference = this.DepartmentReference
            };
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Int32 GetHashCode()
        {
            // Only DepartmentName feeds the hash, so DepartmentReference does not affect it.
            Int32 result = 37;

            unchecked
            {
                // Passing result by ref lets Entity.Hash update the seed of 37 in place.
                Entity.Hash(ref result, this.DepartmentName);
            }

            return result;
        }
    }
}
