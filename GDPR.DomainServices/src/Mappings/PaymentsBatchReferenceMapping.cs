/*
 * Maps payment batch references to and from their projection. Unlike most mappings here, it
 * carries no LinqRewriteMethodSupport attribute.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    public class PaymentsBatchReferenceMapping : BaseProjectionMapping<PaymentsBatchReferenceEntity, Projections.PaymentsBatchReference>
    {
        public override Expression<Func<PaymentsBatchReferenceEntity, Projections.PaymentsBatchReference>> ToProjection(IState state)
            => domainEntity => new PaymentsBatchReference(state)
            {
                UID = domainEntity.UID,
                BatchReference = domainEntity.BatchReference
            };

        /// <summary>
        /// This direction writes UID as well as BatchReference. The entity therefore takes on
        /// whatever identifier the projection holds.
        /// </summary>
        public override void FromProjection(Projections.PaymentsBatchReference projectedEntity, ref PaymentsBatchReferenceEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.BatchReference = projectedEntity.BatchReference;
        }
    }
}
