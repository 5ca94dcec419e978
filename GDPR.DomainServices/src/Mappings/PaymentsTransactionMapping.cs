/*
 * Maps payment transactions to and from their projection, exposing only the UID, the note and the
 * tags.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PaymentsTransactionMapping : BaseProjectionMapping<PaymentsTransactionEntity, Projections.PaymentsTransaction>
    {
        public override Expression<Func<PaymentsTransactionEntity, Projections.PaymentsTransaction>> ToProjection(IState state)
            => domainEntity => new PaymentsTransaction(state)
            {
                UID = domainEntity.UID,
                Note = domainEntity.Note,
                Tags = domainEntity.Tags
            };

        /// <summary>
        /// The write direction mirrors the read direction and also overwrites UID. Any transaction
        /// data outside these three fields is left untouched on the entity.
        /// </summary>
        public override void FromProjection(Projections.PaymentsTransaction projectedEntity, ref PaymentsTransactionEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.Note = projectedEntity.Note;
            domainEntity.Tags = projectedEntity.Tags;
        }
    }
}
