/*
 * Holds a cost centre's Name and ShortReference as a detached projection of CostCentreEntity, tied
 * to the IState given when it is constructed.
 */
using System;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Projections
{
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class CostCentre : BaseProjectedDomainEntity<CostCentreIdentifier>
    {
        public CostCentre(IState state) : base(state)
        {
        }

        /// <summary>
        /// Ties this projection to CostCentreEntity as its stored type.
        /// </summary>
        public override Type EntityType { get { return typeof(CostCentreEntity); } }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String Name { get; set; }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public String ShortReference { get; set; }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Object Clone()
        {
            // The copy shares State and copies Name and ShortReference.
            return new CostCentre(this.State)
            {
                Name = this.Name,
                ShortReference = this.ShortReference
            };
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public override Int32 GetHashCode()
        {
            // Only Name is hashed, starting from the seed 37. Two cost centres with the same Name
            // but different ShortReference values therefore hash alike, even though Clone copies
            // both properties.
            Int32 result = 37;

            unchecked
            {
                Entity.Hash(ref result, this.Name);
            }

            return result;
        }
    }
}
