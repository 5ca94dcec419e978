/*
 * Maps attachment type entities to their projection and back, carrying only the identifier and the
 * alternate description in each direction.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public class AttachmentTypeMapping : BaseProjectionMapping<AttachmentTypeEntity, AttachmentType>
    {
        public override Expression<Func<AttachmentTypeEntity, AttachmentType>> ToProjection(IState state) => domainEntity => new AttachmentType(state)
        {
            UID = domainEntity.UID,
            AlternateDescription = domainEntity.AlternateDescription,
        };

        /// <summary>
        /// Only UID and AlternateDescription are copied back, and every other member of the entity
        /// is left as it was.
        /// </summary>
        public override void FromProjection(AttachmentType projectedEntity, ref AttachmentTypeEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.AlternateDescription = projectedEntity.AlternateDescription;
        }
    }
}
