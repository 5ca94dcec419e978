/*
 * Projects a pension history entity onto a searchable description and a process date. Clone copies
 * both onto a new projection sharing the same State, and GetHashCode folds them into a seed of 37.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PensionHistory : BaseProjectedDomainEntity<PensionHistoryIdentifier>
    {
        public PensionHistory(IState state) : base(state)
        {
        }

        public override Type EntityType { get { return typeof(PensionHistoryEntity); } }

        [IncludeInSearch("Pension Description")]
        public string Description { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue and enters the hash as that
        /// value.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        public override object Clone() =>
            new PensionHistory(base.State)
            {
                Description = this.Description,
                ProcessDate = this.ProcessDate
            };

        public override int GetHashCode()
        {
            int hc = 37;

            Hash(ref hc, Description);
            Hash(ref hc, ProcessDate);

            return hc;
        }
    }
}
