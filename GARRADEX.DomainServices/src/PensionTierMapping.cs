/*
 * Converts between stored tier rows and PensionTier projections. The band top and the employee,
 * employer and medical school contribution rates are copied in both directions, while UID and
 * Parent are copied only into the projection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class PensionTierMapping : BaseProjectionMapping<GARRADEXPensionsTierEntity, PensionTier>
    {
        public override Expression<Func<GARRADEXPensionsTierEntity, PensionTier>> ToProjection(IState state)
        {
            return domainEntity => new PensionTier(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                BandTo = domainEntity.BandTo,
                EmployeeContributionRate = domainEntity.EmployeeContributionRate,
                EmployerContributionRate = domainEntity.EmployerContributionRate,
                MedicalSchoolContributionRate = domainEntity.MedicalSchoolContributionRate
            };
        }

        public override void FromProjection(PensionTier projectedEntity, ref GARRADEXPensionsTierEntity domainEntity)
        {
            // Only these four values are written back; the row's identity and any other columns
            // are left untouched.
            domainEntity.BandTo = projectedEntity.BandTo;
            domainEntity.EmployeeContributionRate = projectedEntity.EmployeeContributionRate;
            domainEntity.EmployerContributionRate = projectedEntity.EmployerContributionRate;
            domainEntity.MedicalSchoolContributionRate = projectedEntity.MedicalSchoolContributionRate;
        }
    }
}
