/*
 * Projects one notice of type AENoticeType received by an employer onto a shared IState, holding
 * its reference, type, date received and optional scheme used, with Clone and GetHashCode both
 * covering all four values.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace Autoenrolment.DomainServices.Projections
{
#pragma warning disable CS1591 // The DomainModelGenerator does not support xml doc comments.
    public class EmployerAENotice : BaseProjectedDomainEntity<EmployerAENoticeReceivedIdentifier>
    {
        public EmployerAENotice(IState state) : base(state)
        {
        }

        public override Type EntityType => typeof(EmployerAENoticeReceivedEntity);

        public int Reference { get; set; }
        public AENoticeType NoticeType { get; set; }
        public DateTime DateReceived { get; set; }
        public int? SchemeUsed { get; set; }

        /// <summary>
        /// Builds the copy on the same State and copies each property; SchemeUsed stays null when
        /// no scheme was recorded.
        /// </summary>
        public override object Clone()
        {
            return new EmployerAENotice(State)
            {
                Reference = this.Reference,
                NoticeType = this.NoticeType,
                DateReceived = this.DateReceived,
                SchemeUsed = this.SchemeUsed
            };
        }

        /// <summary>
        /// Starts from 37 and lets Entity.Hash update the value in place for each property, in
        /// declaration order.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, Reference);
            Entity.Hash(ref hash, NoticeType);
            Entity.Hash(ref hash, DateReceived);
            Entity.Hash(ref hash, SchemeUsed);

            return hash;
        }
    }

#pragma warning restore CS1591 // The DomainModelGenerator does not support xml doc comments.
}
