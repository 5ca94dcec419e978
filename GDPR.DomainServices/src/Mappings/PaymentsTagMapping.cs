/*
 * Maps payment tags to and from their projection, carrying the UID together with a tag name and
 * value pair.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PaymentsTagMapping : BaseProjectionMapping<PaymentsTagEntity, Projections.PaymentsTags>
    {
        public override Expression<Func<PaymentsTagEntity, Projections.PaymentsTags>> ToProjection(IState state)
            => domainEntity => new PaymentsTags(state)
            {
                UID = domainEntity.UID,
                TagName = domainEntity.TagName,
                TagValue = domainEntity.TagValue
            };

        /// <summary>
        /// All three fields flow back, UID included. A tag entity updated here ends up with exactly
        /// the projection's identifier, name and value.
        /// </summary>
        public override void FromProjection(Projections.PaymentsTags projectedEntity, ref PaymentsTagEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.TagName = projectedEntity.TagName;
            domainEntity.TagValue = projectedEntity.TagValue;
        }
    }
}
