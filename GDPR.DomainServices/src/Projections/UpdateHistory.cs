/*
 * Projection of an update history record that holds a process date and an integer reference,
 * neither tagged for search.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class UpdateHistory : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        public UpdateHistory(IState state) : base(state) { }

        public override Type EntityType => typeof(UpdateHistoryEntity);

        public DateTime ProcessDate { get; set; }

        public int Reference { get; set; }

        /// <summary>
        /// Copies both stored values into a new projection that shares this instance's state.
        /// </summary>
        public override object Clone()
        {
            return new UpdateHistory(State)
            {
                ProcessDate = ProcessDate,
                Reference = Reference
            };
        }

        /// <summary>
        /// Starting from 37, only ProcessDate is folded into the hash, and Reference is copied by
        /// Clone but not hashed. Records differing only in Reference therefore hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, ProcessDate);
            return hashCode;
        }
    }
}
