/*
 * Maps mail items between MailItemEntity and the MailItems projection. The expression carries UID
 * and Subject out, and FromProjection carries Subject back, leaving UID unchanged.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class MailItemsMapping : BaseProjectionMapping<MailItemEntity, MailItems>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<MailItemEntity, MailItems>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // Only a tree is built here; each MailItems it later creates receives the captured
            // state.
            Expression<Func<MailItemEntity, MailItems>> result =
#pragma warning restore
                domainEntity => new MailItems(state)
                {
                    UID = domainEntity.UID,
                    Subject = domainEntity.Subject
                };
            // The hook has no access to result.
            MappingToProjection();
            return result;
        }

        public override void FromProjection(MailItems projectedEntity, ref MailItemEntity domainEntity)
        {
            // Subject is the only value copied in this direction.
            domainEntity.Subject = projectedEntity.Subject;
            MappingFromProjection();
        }
    }
}
