/*
 * Maps DepartmentEntity to the Department projection and back. The read copies UID, Parent,
 * DepartmentName and DepartmentReference, while the write touches only the name and reference.
 */
namespace ExportDocuments.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class DepartmentMapping : BaseProjectionMapping<DepartmentEntity, Department>
    {
        /// <inheritdoc />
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

        /// <inheritdoc />
        public override void FromProjection(Department projectedEntity, ref DepartmentEntity domainEntity)
        {
            // The entity's UID and Parent are never overwritten here, so a projection with a
            // changed Parent writes back only its name and reference.
            domainEntity.DepartmentName = projectedEntity.DepartmentName;
            domainEntity.DepartmentReference = projectedEntity.DepartmentReference;
        }
    }
}
