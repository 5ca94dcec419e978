/*
 * Maps disciplinary records between EmployeeDisciplinaryEntity and the EmployeeDisciplinary
 * projection in both directions. ToProjection returns an expression that copies UID and five
 * record fields into a new projection. FromProjection writes those five fields back onto an
 * existing entity and leaves its UID as it was.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeDisciplinaryMapping : BaseProjectionMapping<EmployeeDisciplinaryEntity, EmployeeDisciplinary>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeDisciplinaryEntity, EmployeeDisciplinary>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // This is built as an expression tree, so nothing is read until a caller compiles or
            // translates it, and each projection it makes gets the state passed to this call.
            Expression<Func<EmployeeDisciplinaryEntity, EmployeeDisciplinary>> result =
#pragma warning restore
                domainEntity => new EmployeeDisciplinary(state)
                {
                    UID = domainEntity.UID,
                    Reason = domainEntity.Reason,
                    ActionTaken = domainEntity.ActionTaken,
                    FollowUpAction = domainEntity.FollowUpAction,
                    Notes = domainEntity.Notes,
                    EndDate = domainEntity.EndDate
                };
            // The hook runs once per expression built, not once per entity, and it cannot reach
            // result.
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployeeDisciplinary projectedEntity, ref EmployeeDisciplinaryEntity domainEntity)
        {
            domainEntity.Reason = projectedEntity.Reason;
            domainEntity.ActionTaken = projectedEntity.ActionTaken;
            domainEntity.FollowUpAction = projectedEntity.FollowUpAction;
            domainEntity.Notes = projectedEntity.Notes;
            domainEntity.EndDate = projectedEntity.EndDate;
            MappingFromProjection();
        }
    }
}
