/*
 * Copies pension history data between entity and projection: UID flows only into the projection,
 * while Description and ProcessDate flow both ways.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

public class PensionHistoryMapping : BaseProjectionMapping<PensionHistoryEntity, PensionHistory>
{
    public override Expression<Func<PensionHistoryEntity, PensionHistory>> ToProjection(IState state)
    {
        // This is returned as an expression tree, and state is captured from this call rather than
        // read from the entity.
        return domainEntity => new PensionHistory(state)
        {
            UID = domainEntity.UID,
            Description = domainEntity.Description,
            ProcessDate = domainEntity.ProcessDate
        };
    }

    public override void FromProjection(PensionHistory projectedEntity, ref PensionHistoryEntity domainEntity)
    {
        domainEntity.Description = projectedEntity.Description;
        domainEntity.ProcessDate = projectedEntity.ProcessDate;
    }
}
