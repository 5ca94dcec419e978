using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Maps GARRADEX pension tiers to projections. BandFrom and BandTo bound each tier, and
    /// ContributionBasedOn is copied unchanged. Selecting a tier by pay is done by callers and not
    /// here.
    /// </summary>
    public class ViewGarradexPensionsTiersProjectionMapping : BaseProjectionMapping<ViewGarradexPensionsTiersEntity, ViewGarradexPensionsTiersProjection>
    {
        /// <summary>
        /// The three contribution rates are separate columns, and each must be assigned to its own
        /// matching property.
        /// </summary>
        public override Expression<Func<ViewGarradexPensionsTiersEntity, ViewGarradexPensionsTiersProjection>> ToProjection(IState state)
        {
            return domainEntity =>
                new ViewGarradexPensionsTiersProjection(state) {
                    UID = domainEntity.UID,
                    TierNumber = domainEntity.TierNumber,
                    BandFrom = domainEntity.BandFrom,
                    BandTo = domainEntity.BandTo,
                    EmployeeContributionRate = domainEntity.EmployeeContributionRate,
                    EmployerContributionRate = domainEntity.EmployerContributionRate,
                    MedicalSchoolContributionRate = domainEntity.MedicalSchoolContributionRate,
                    ValidFrom = domainEntity.ValidFrom,
                    SequenceID = domainEntity.SequenceID,
                    ContributionBasedOn = domainEntity.ContributionBasedOn,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewGarradexPensionsTiersProjection projectedEntity, ref ViewGarradexPensionsTiersEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
