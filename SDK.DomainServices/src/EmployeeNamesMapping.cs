/*
 * Maps an employee entity to and from a projection holding only the forename and surname.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class EmployeeNamesMapping : BaseProjectionMapping<EmployeeEntity, EmployeeNames>
    {
        public override Expression<Func<EmployeeEntity, EmployeeNames>> ToProjection(IState state)
        {
            return domainEntity => new EmployeeNames(state)
            {
                Forename = domainEntity.Forename,
                Surname = domainEntity.Surname,
            };
        }

        /// <summary>
        /// Overwrites only the forename and surname on the entity passed in; every other field of
        /// that entity keeps its value.
        /// </summary>
        public override void FromProjection(EmployeeNames projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Surname = projectedEntity.Surname;
        }
    }
}
