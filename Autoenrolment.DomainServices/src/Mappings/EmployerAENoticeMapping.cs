/*
 * Maps a received notice entity to the EmployerAENotice projection and back, copying notice type,
 * date received, reference and scheme used one-to-one with no conversion.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    public class EmployerAENoticeMapping : BaseProjectionMapping<EmployerAENoticeReceivedEntity, EmployerAENotice>
    {
        public override Expression<Func<EmployerAENoticeReceivedEntity, EmployerAENotice>> ToProjection(IState state)
        {
            return domainEntity => new EmployerAENotice(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                NoticeType = domainEntity.NoticeType,
                DateReceived = domainEntity.DateReceived,
                Reference = domainEntity.Reference,
                SchemeUsed = domainEntity.SchemeUsed
            };
        }

        /// <summary>
        /// Writes back only the four notice fields; the UID and Parent that ToProjection copied out
        /// are not changed on the entity by this method.
        /// </summary>
        public override void FromProjection(EmployerAENotice projectedEntity, ref EmployerAENoticeReceivedEntity domainEntity)
        {
            domainEntity.NoticeType = projectedEntity.NoticeType;
            domainEntity.DateReceived = projectedEntity.DateReceived;
            domainEntity.Reference = projectedEntity.Reference;
            domainEntity.SchemeUsed = projectedEntity.SchemeUsed;
        }
    }
}
