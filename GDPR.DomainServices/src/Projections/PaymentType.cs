/*
 * Projects a payment type entity onto its description, marked for search under "Payment
 * Description", the same label PaymentHistory gives its description. Clone carries it onto a new
 * projection sharing the State, and GetHashCode folds it into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentType : BaseProjectedDomainEntity<PaymentTypeIdentifier>
    {
        public PaymentType(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentTypeEntity); } }

        [IncludeInSearch("Payment Description")]
        public string Description { get; set; }

        public override object Clone() =>
            new PaymentType(base.State)
            {
                Description = this.Description
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Description);

            return hc;
        }
    }


}
