/*
 * Maps department entities to a projection with UID, Parent, name and reference, and writes the
 * name and reference back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class DepartmentMapping : BaseProjectionMapping<DepartmentEntity, Department>
    {
        public override Expression<Func<DepartmentEntity, Department>> ToProjection(IState state)
        {
            return domainEntity => new Department(state)
                {
                    UID = domainEntity.UID, 
                    Parent = domainEntity.Parent, 
                    DepartmentName = domainEntity.DepartmentName,
                    DepartmentReference = domainEntity.DepartmentReference
                };
        }

        /// <summary>
        /// Leaves UID and Parent untouched, so a department cannot be moved to another parent
        /// through this mapping. Only DepartmentName and DepartmentReference are copied back.
        /// </summary>
        public override void FromProjection(Department projectedEntity, ref DepartmentEntity domainEntity)
        {
            domainEntity.DepartmentName = projectedEntity.DepartmentName;
            domainEntity.DepartmentReference = projectedEntity.DepartmentReference;
        }
    }
}
