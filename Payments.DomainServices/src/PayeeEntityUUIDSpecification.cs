/*
 * Filters creditor entities by the UUID in their identifier, matching one value or any value of an
 * array. Each UID is cast to PaymentsCreditorIdentifier to read that UUID.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq;

namespace Payments.DomainServices
{
    public class PayeeEntityUUIDSpecification : CompositeSpecification<PaymentsCreditorEntity>
    {

        public PayeeEntityUUIDSpecification WithUUID(string UUID)
        {
            AndExpression(m => ((PaymentsCreditorIdentifier)m.UID).UUID == UUID, nameof(WithUUID), UUID);
            return this;
        }


        public PayeeEntityUUIDSpecification WithUUIDs(string[] UUIDs)
        {
            AndExpression(m => UUIDs.Contains(((PaymentsCreditorIdentifier)m.UID).UUID), nameof(WithUUIDs), UUIDs);
            return this;
        }
    }
}
