/*
 * Projects a payments batch entity onto its batch reference, the single property and the one
 * marked for search under "Batch Reference". Clone copies it onto a new projection sharing the
 * same State, and GetHashCode combines it with a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentsBatchReference : BaseProjectedDomainEntity<PaymentsBatchReferenceIdentifier>
    {
        public PaymentsBatchReference(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentsBatchReferenceEntity); } }

        public override object Clone() =>
            new PaymentsBatchReference(base.State)
            {
                BatchReference = this.BatchReference
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, BatchReference);

            return hc;
        }

        [IncludeInSearch("Batch Reference")]
        public string BatchReference { get; set; }
    }
}
