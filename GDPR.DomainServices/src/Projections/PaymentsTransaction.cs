/*
 * Projects a payments transaction entity onto its note and tags text, both marked for search with
 * no explicit labels. Clone copies both onto a new projection sharing the same State, and
 * GetHashCode folds the note and then the tags into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PaymentsTransaction : BaseProjectedDomainEntity<PaymentsTransactionIdentifier>
    {
        public PaymentsTransaction(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PaymentsTransactionEntity); } }

        public override object Clone() =>
            new PaymentsTransaction(base.State)
            {
                Note = this.Note,
                Tags = this.Tags
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Note);
            Hash(ref hc, Tags);

            return hc;
        }

        [IncludeInSearch]
        public string Note { get; set; }
        [IncludeInSearch]
        public string Tags { get; set; }
    }
}
