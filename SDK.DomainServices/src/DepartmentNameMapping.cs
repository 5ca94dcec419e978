/*
 * Read-only mapping that projects a department entity to a DepartmentName holding one field;
 * writing back throws NotSupportedException.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class DepartmentNameMapping : BaseProjectionMapping<DepartmentEntity, DepartmentName>
    {
        public override Expression<Func<DepartmentEntity, DepartmentName>> ToProjection(IState state)
        {
            // The projected Name is taken from the entity's DepartmentName field, and state goes
            // to each constructor.
            return domainEntity => new DepartmentName(state)
            {
                Name = domainEntity.DepartmentName
            };
        }

        public override void FromProjection(DepartmentName projectedEntity, ref DepartmentEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
