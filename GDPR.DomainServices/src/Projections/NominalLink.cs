/*
 * Projects a nominal link entity onto its narrative text, which is marked for search under the
 * label "Transaction Reference" rather than its property name. Clone and GetHashCode both use the
 * narrative only, with the hash seeded at 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class NominalLink : BaseProjectedDomainEntity<NominalLinkIdentifier>
    {
        public NominalLink(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(NominalLinkEntity); } }

        [IncludeInSearch("Transaction Reference")]
        public string Narrative { get; set; }

        public override object Clone() =>
            new NominalLink(base.State)
            {
                Narrative = this.Narrative
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Narrative);

            return hc;
        }

    }
}
