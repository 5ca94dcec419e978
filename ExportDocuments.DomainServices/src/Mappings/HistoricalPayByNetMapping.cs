/*
 * Projects an update-history row to its pay-by-net flag and process date and writes them back,
 * keeping the stored values wherever the projection holds null.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class HistoricalPayByNetMapping :
        BaseProjectionMapping<UpdateHistoryEntity, HistoricalPayByNet>
    {
        public override Expression<Func<UpdateHistoryEntity, HistoricalPayByNet>> ToProjection(
            IState state)
        {
            return domainEntity => new HistoricalPayByNet(state)
            {
                UID = domainEntity.UID,
                PayByNet    = domainEntity.PayByNet,
                ProcessDate = domainEntity.ProcessDate // Process date
            };
        }

        /// <summary>
        /// Writes the pay-by-net flag and process date back onto the history row.
        /// </summary>
        public override void FromProjection(HistoricalPayByNet projectedEntity, ref UpdateHistoryEntity domainEntity)
        {
            // With ??, a null in the projection falls back to the current value. For example,
            // PayByNet null over a stored true leaves true, while a projected false replaces it.
            domainEntity.PayByNet = projectedEntity.PayByNet ?? domainEntity.PayByNet;
            domainEntity.ProcessDate = projectedEntity.ProcessDate ?? domainEntity.ProcessDate;
        }
    }
}
