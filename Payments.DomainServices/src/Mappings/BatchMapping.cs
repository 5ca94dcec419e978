/*
 * Converts between the stored batch reference entity and the Batch projection in both directions.
 * ToProjection returns an expression tree that builds a Batch for the given state, copying UID,
 * reference and creation date. FromProjection writes the reference and creation date back onto an
 * existing entity.
 */
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using System.Linq.Expressions;

namespace Payments.DomainServices.Mappings
{

    public class BatchMapping : BaseProjectionMapping<PaymentsBatchReferenceEntity, Batch>
    {

        public override void FromProjection(Batch projectedEntity, ref PaymentsBatchReferenceEntity domainEntity)
        {
            domainEntity.DateCreated = projectedEntity.DateCreated;
            domainEntity.BatchReference = projectedEntity.BatchReference;
            domainEntity.DateCreated = projectedEntity.DateCreated;
        }

        public override Expression<System.Func<PaymentsBatchReferenceEntity, Batch>> ToProjection(SDK.DomainServices.Interfaces.IState state)
        {
            return (domainEntity) => new Batch(state)
            {
                UID = domainEntity.UID,
                BatchReference = domainEntity.BatchReference,
                DateCreated = domainEntity.DateCreated
            };


        }
    }
}
