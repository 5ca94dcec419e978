/*
 * Maps between the stored company entity and the Company projection: ToProjection builds an
 * expression that copies UID and CurrentProcessDate into a new Company bound to the given state,
 * and FromProjection writes back only CurrentProcessDate.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    public class CompanyMapping : BaseProjectionMapping<CompanyEntity, Company>
    {
        public override Expression<Func<CompanyEntity, Company>> ToProjection(IState state)
        {
            return domainEntity => new Company(state)
            {
                UID = domainEntity.UID,
                CurrentProcessDate = domainEntity.CurrentProcessDate
            };
        }

        public override void FromProjection(Company projectedEntity, ref CompanyEntity domainEntity)

        {
            domainEntity.CurrentProcessDate = projectedEntity.CurrentProcessDate;
        }
    }
}
