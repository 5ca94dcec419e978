/*
 * Projects an employer notice entity down to a numeric reference and free-text notes, and only
 * Notes is marked for search. Clone and GetHashCode both cover exactly these two properties, so a
 * copy made by Clone feeds the same values to the hash as its source.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class EmployerAENotice : BaseProjectedDomainEntity<EmployerAENoticeReceivedIdentifier>
    {
        public EmployerAENotice(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(EmployerAENoticeReceivedEntity); } }
        /// <summary>
        /// An int with no search attribute; left unset it reads as 0 and is still passed to Hash.
        /// </summary>
        public int Reference { get; set; }
        [IncludeInSearch]
        public string Notes { get; set; }

        public override object Clone() =>
            new EmployerAENotice(base.State)
            {
                Reference = this.Reference,
                Notes = this.Notes
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Reference);
            Hash(ref hc, Notes);

            return hc;
        }
    }
}
