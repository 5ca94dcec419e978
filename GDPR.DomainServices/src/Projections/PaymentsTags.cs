/*
 * Projects a payments tag entity onto a name and value pair, both marked for search under "Tag
 * Name" and "Tag Value". Clone copies both onto a new projection sharing the same State, and
 * GetHashCode folds them into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentsTags : BaseProjectedDomainEntity<PaymentsTagIdentifier>
    {
        public PaymentsTags(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentsTagEntity); } }

        public override object Clone() =>
            new PaymentsTags(base.State)
            {
                TagName = this.TagName,
                TagValue = this.TagValue
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, TagName);
            Hash(ref hc, TagValue);

            return hc;
        }
        [IncludeInSearch("Tag Name")]
        public string TagName { get; set; }
        /// <summary>
        /// Virtual, so a subclass may override how the value is read or stored; Clone and
        /// GetHashCode go through the property and so use any override.
        /// </summary>
        [IncludeInSearch("Tag Value")]
        public virtual string TagValue { get; set; }

    }
}
