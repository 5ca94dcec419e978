/*
 * Builds conditions on batch reference entities by the numeric ID inside their identifier, either
 * one value or any value of an array. Each method returns the same instance, so calls chain.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq;

namespace Payments.DomainServices
{
    public class BatchSpecification : CompositeSpecification<PaymentsBatchReferenceEntity>
    {
        public BatchSpecification WithId(int id)
        {
            AndExpression(t => ((PaymentsBatchReferenceIdentifier)t.UID).ID == id, nameof(WithId), id);
            return this;
        }

        public BatchSpecification WithId(int[] ids)
        {
            AndExpression(t => ids.Contains(((PaymentsBatchReferenceIdentifier)t.UID).ID), nameof(WithId), ids);
            return this;
        }
    }
}
