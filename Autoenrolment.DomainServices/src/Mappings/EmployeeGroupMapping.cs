/*
 * Maps employee groups to a projection with UID, Parent and Description, and copies Description
 * back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class EmployeeGroupMapping : BaseProjectionMapping<EmployeeGroupEntity, EmployeeGroup>
    {
        public override Expression<Func<EmployeeGroupEntity, EmployeeGroup>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeGroup(state)
                {
                    UID = domainEntity.UID, 
                    Parent = domainEntity.Parent, 
                    Description = domainEntity.Description
                };
        }

        /// <summary>
        /// Description is the only value written back. The group's UID and Parent stay unchanged.
        /// </summary>
        public override void FromProjection(EmployeeGroup projectedEntity, ref EmployeeGroupEntity domainEntity)
        {
            domainEntity.Description = projectedEntity.Description;
        }
    }
}
