/*
 * Projects an update-history row to its process date and pay period, renaming PaymentPeriod to
 * PayPeriod, and writes both back.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class HistoricalSummaryEmployeeUpdateMapping :
        BaseProjectionMapping<UpdateHistoryEntity, HistoricalSummaryEmployeeUpdate>
    {
        public override Expression<Func<UpdateHistoryEntity, HistoricalSummaryEmployeeUpdate>> ToProjection(
            IState state)
        {
            return domainEntity => new HistoricalSummaryEmployeeUpdate(state)
            {
                UID = domainEntity.UID,
                ProcessDate = domainEntity.ProcessDate,
                PayPeriod   = domainEntity.PaymentPeriod
            };
        }

        /// <summary>
        /// Writes the process date and pay period back onto the history row.
        /// </summary>
        public override void FromProjection(HistoricalSummaryEmployeeUpdate projectedEntity, ref UpdateHistoryEntity domainEntity)
        {
            // Both are overwritten unconditionally. HistoricalPayByNetMapping, on the same entity
            // type, instead keeps the stored ProcessDate when the projected one is null. UID is
            // never written.
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
            domainEntity.PaymentPeriod = projectedEntity.PayPeriod;
        }
    }
}
