/*
 * Maps pension membership between EmployeePensionEntity and the EmployeePensions projection. The
 * expression copies UID and EmployeeSchemeReference out, and FromProjection copies only the scheme
 * reference back, keeping the entity's UID.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeePensionsMapping : BaseProjectionMapping<EmployeePensionEntity, EmployeePensions>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeePensionEntity, EmployeePensions>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // Only an expression tree is built here. Projections are created later, each with the
            // state captured here.
            Expression<Func<EmployeePensionEntity, EmployeePensions>> result =
#pragma warning restore
                domainEntity => new EmployeePensions(state)
                {
                    UID = domainEntity.UID,
                    EmployeeSchemeReference = domainEntity.EmployeeSchemeReference
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeePensions projectedEntity, ref EmployeePensionEntity domainEntity)
        {
            // A null argument throws before the entity changes.
            domainEntity.EmployeeSchemeReference = projectedEntity.EmployeeSchemeReference;
            MappingFromProjection();
        }
    }
}
