/*
 * Converts payroll tasks between domain entity and projection. ToProjection copies UID,
 * Description, Notes and DueDate into a new projection built with the given state, and
 * FromProjection copies only the last three back.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

public class PayrollTasksMapping : BaseProjectionMapping<PayrollTaskEntity, PayrollTasks>
{
    public override Expression<Func<PayrollTaskEntity, PayrollTasks>> ToProjection(IState state)
    {
        return domainEntity => new PayrollTasks(state)
        {
            UID = domainEntity.UID,
            Description = domainEntity.Description,
            Notes = domainEntity.Notes,
            DueDate = domainEntity.DueDate
        };
    }

    public override void FromProjection(PayrollTasks projectedEntity, ref PayrollTaskEntity domainEntity)
    {
        // Assigns onto the caller's existing entity, so its UID stays as it was.
        domainEntity.Description = projectedEntity.Description;
        domainEntity.Notes = projectedEntity.Notes;
        domainEntity.DueDate = projectedEntity.DueDate;
    }
}
