/*
 * Maps payment types both ways. It returns a translatable expression for reads and copies the one
 * editable field back on writes.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PaymentTypeMapping : BaseProjectionMapping<PaymentTypeEntity, Projections.PaymentType>
    {
        public override Expression<Func<PaymentTypeEntity, Projections.PaymentType>> ToProjection(IState state)
            => domainEntry => new PaymentType(state)
            {
                UID = domainEntry.UID,
                Description = domainEntry.Description
            };

        /// <summary>
        /// UID is projected but not copied back, so the entity keeps its own key, and only
        /// Description can change.
        /// </summary>
        public override void FromProjection(Projections.PaymentType projectedEntity, ref PaymentTypeEntity domainEntity)
        {
            domainEntity.Description = projectedEntity.Description;
        }
    }
}
