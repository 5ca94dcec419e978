/*
 * Pairs a processing date with the pay period in force, as a projection keyed by
 * UpdateHistoryIdentifier over UpdateHistoryEntity. Clone and GetHashCode cover these two values.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class HistoricalSummaryEmployeeUpdate : BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        public HistoricalSummaryEmployeeUpdate(IState state)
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
        /// Not nullable, unlike ProcessDate in HistoricalPayByNet. An instance whose date was never
        /// set carries DateTime.MinValue rather than null, and callers must treat that value as
        /// unset.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        public EmployeePaymentPeriod PayPeriod { get; set; }

        #region ### Implementation of ICloneable ###

        public override object Clone()
        {
            // The copy shares this instance's State and takes both ProcessDate and PayPeriod.
            return new HistoricalSummaryEmployeeUpdate(this.State)
            {
                ProcessDate = this.ProcessDate,
                PayPeriod = this.PayPeriod
            };
        }

        #endregion

        public override int GetHashCode()
        {
            // Seeded with 37, then ProcessDate and PayPeriod are passed to the Hash extension.
            int hash = 37;
            hash.Hash(this.ProcessDate);
            hash.Hash(this.PayPeriod);
            return hash;
        }
    }
}
