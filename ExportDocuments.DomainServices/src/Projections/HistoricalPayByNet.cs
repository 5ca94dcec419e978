/*
 * Records a pay-by-net value alongside the date it was processed, as a projection keyed by
 * UpdateHistoryIdentifier over UpdateHistoryEntity. It mirrors EmployeePayByNet, but each value
 * belongs to one update-history entry.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace ExportDocuments.DomainServices.Projections
{
    public class HistoricalPayByNet : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        public HistoricalPayByNet(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get
            {
                return typeof(UpdateHistoryEntity);
            }
        }

        /// <summary>
        /// Nullable, so an entry may carry true, false or no value at all. ProcessDate may likewise
        /// be null.
        /// </summary>
        public bool? PayByNet { get; set; }

        public DateTime? ProcessDate { get; set; }

        public override object Clone()
        {
            return new HistoricalPayByNet(this.State)
            {
                PayByNet = this.PayByNet,
                ProcessDate = this.ProcessDate,
            };
        }

        public override int GetHashCode()
        {
            // Seeded with 37, then PayByNet and ProcessDate go to the Hash extension.
            int hash = 37;
            hash.Hash(this.PayByNet);
            hash.Hash(this.ProcessDate);
            return hash;
        }
    }
}
