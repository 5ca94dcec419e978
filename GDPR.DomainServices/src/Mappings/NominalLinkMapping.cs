/*
 * Maps nominal links between NominalLinkEntity and NominalLink. UID and Narrative go out through
 * the expression, and only Narrative comes back through FromProjection.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class NominalLinkMapping : BaseProjectionMapping<NominalLinkEntity, NominalLink>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<NominalLinkEntity, NominalLink>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The returned tree captures state, so every projection it makes is bound to that one
            // object.
            Expression<Func<NominalLinkEntity, NominalLink>> result =
#pragma warning restore
                domainEntity => new NominalLink(state)
                {
                    UID = domainEntity.UID,
                    Narrative = domainEntity.Narrative
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(NominalLink projectedEntity, ref NominalLinkEntity domainEntity)
        {
            // Narrative overwrites the entity's value, and UID stays as it was.
            domainEntity.Narrative = projectedEntity.Narrative;
            MappingFromProjection();
        }
    }
}
