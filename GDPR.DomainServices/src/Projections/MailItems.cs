/*
 * Projects a mail item entity onto its subject, which is the only property and the one marked for
 * search. Clone copies the subject onto a new projection sharing the same State, and GetHashCode
 * combines it with a starting value of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class MailItems : BaseProjectedDomainEntity<MailItemIdentifier>
    {
        public MailItems(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(MailItemEntity); } }

        [IncludeInSearch]
        public string Subject { get; set; }

        public override object Clone() =>
            new MailItems(base.State)
            {
                Subject = this.Subject
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Subject);

            return hc;
        }


    }
}
