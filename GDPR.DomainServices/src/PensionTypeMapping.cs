/*
 * Maps pension types between entity and projection, copying UID and Description into the
 * projection and only Description back into the entity.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

public class PensionTypeMapping : BaseProjectionMapping<PensionTypeEntity, PensionType>
{
    public override Expression<Func<PensionTypeEntity, PensionType>> ToProjection(IState state)
    {
        return domainEntity => new PensionType(state)
        {
            UID = domainEntity.UID,
            Description = domainEntity.Description
        };
    }

    public override void FromProjection(PensionType projectedEntity, ref PensionTypeEntity domainEntity)
    {
        // The entity keeps its own UID; only the description is overwritten.
        domainEntity.Description = projectedEntity.Description;
    }
}
