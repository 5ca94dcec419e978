/*
 * Maps P38A employee records between P38AEmployeeEntity and P38AEmployees. The expression from
 * ToProjection copies UID, Forename, Surname, NINumber and Address. FromProjection copies the four
 * personal fields back onto an existing entity and leaves its UID as it was.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class P38AEmployeesMapping : BaseProjectionMapping<P38AEmployeeEntity, P38AEmployees>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<P38AEmployeeEntity, P38AEmployees>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // This is a tree rather than a delegate, so nothing runs until a caller compiles or
            // translates it, and each projection then carries the state given to this call.
            Expression<Func<P38AEmployeeEntity, P38AEmployees>> result =
#pragma warning restore
                domainEntity => new P38AEmployees(state)
                {
                    UID = domainEntity.UID,
                    Forename = domainEntity.Forename,
                    Surname = domainEntity.Surname,
                    NINumber = domainEntity.NINumber,
                    Address = domainEntity.Address
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(P38AEmployees projectedEntity, ref P38AEmployeeEntity domainEntity)
        {
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.Address = projectedEntity.Address;
            // The hook runs after all four fields are set.
            MappingFromProjection();
        }
    }
}
