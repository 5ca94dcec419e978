/*
 * Maps post-staging date details between entity and projection; the projection receives UID and
 * TPRAdvice, and the reverse direction copies TPRAdvice alone.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

public class PostStagingDateDetailsMapping : BaseProjectionMapping<PostStagingDateDetailsEntity, PostStagingDateDetails>
{
    public override Expression<Func<PostStagingDateDetailsEntity, PostStagingDateDetails>> ToProjection(IState state)
    {
        return domainEntity => new PostStagingDateDetails(state)
        {
            UID = domainEntity.UID,
            TPRAdvice = domainEntity.TPRAdvice
        };
    }

    public override void FromProjection(PostStagingDateDetails projectedEntity, ref PostStagingDateDetailsEntity domainEntity)
    {
        // The member is set on the entity the caller passed in; the ref reference itself is never
        // replaced.
        domainEntity.TPRAdvice = projectedEntity.TPRAdvice;
    }
}
