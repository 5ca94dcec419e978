/*
 * Maps NatInsRateEntity to the NatInsRate projection and back, carrying the employer rate, the
 * employee rate and EndOfTaxYear unchanged in each direction.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class NatInsRateMapping : BaseProjectionMapping<NatInsRateEntity, NatInsRate>
    {
        public override Expression<Func<NatInsRateEntity, NatInsRate>> ToProjection(IState state)
        {
            return domainEntity => new NatInsRate(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                EmployerRate = domainEntity.EmployerRate,
                EmployeeRate = domainEntity.EmployeeRate,
                EndOfTaxYear = domainEntity.EndOfTaxYear
            };
        }

        /// <summary>
        /// Rates are copied as they stand, with no rounding or range check; UID and Parent are not
        /// written back.
        /// </summary>
        public override void FromProjection(NatInsRate projectedEntity, ref NatInsRateEntity domainEntity)
        {
            domainEntity.EmployerRate = projectedEntity.EmployerRate;
            domainEntity.EmployeeRate = projectedEntity.EmployeeRate;
            domainEntity.EndOfTaxYear = projectedEntity.EndOfTaxYear;
        }
    }
}
