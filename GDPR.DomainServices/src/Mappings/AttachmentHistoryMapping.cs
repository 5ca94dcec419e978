/*
 * Maps attachment history entities to their projection and back. Both directions carry the same
 * five values: the identifier, the alternate description, the court and attach references, and the
 * process date.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public class AttachmentHistoryMapping : BaseProjectionMapping<AttachmentHistoryEntity, AttachmentHistory>
    {
        /// <summary>
        /// Each projection this expression builds is constructed with the state given to
        /// ToProjection, so all projections from one call share that state.
        /// </summary>
        public override Expression<Func<AttachmentHistoryEntity, AttachmentHistory>> ToProjection(IState state) => domainEntity => new AttachmentHistory(state)
        {
            UID = domainEntity.UID,
            AlternateDescription = domainEntity.AlternateDescription,
            CourtReference = domainEntity.CourtReference,
            AttachReference = domainEntity.AttachReference,
            ProcessDate = domainEntity.ProcessDate
        };

        /// <summary>
        /// Writes through the ref parameter onto the existing entity instead of replacing it, so
        /// entity members not listed here keep their current values.
        /// </summary>
        public override void FromProjection(AttachmentHistory projectedEntity, ref AttachmentHistoryEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.AlternateDescription = projectedEntity.AlternateDescription;
            domainEntity.CourtReference = projectedEntity.CourtReference;
            domainEntity.AttachReference = projectedEntity.AttachReference;
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
        }
    }
}
