/*
 * Maps employee groups between EmployeeGroupEntity and EmployeeGroup. ToProjection yields an
 * expression that copies UID and Description, and FromProjection copies Description onto an
 * existing entity.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeGroupMapping : BaseProjectionMapping<EmployeeGroupEntity, EmployeeGroup>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeGroupEntity, EmployeeGroup>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            Expression<Func<EmployeeGroupEntity, EmployeeGroup>> result =
#pragma warning restore
                domainEntity => new EmployeeGroup(state)
                {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description
                };
            // The hook takes no arguments, so it cannot alter the expression already held in
            // result.
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeGroup projectedEntity, ref EmployeeGroupEntity domainEntity)
        {
            // Only Description flows back, and the entity keeps its own UID.
            domainEntity.Description = projectedEntity.Description;
            MappingFromProjection();
        }
    }
}
