/*
 * Converts between update history entities and their projections in both directions.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Defines how to map between a domain entity and its reporting projection.
    /// </summary>
	public class UpdateHistoryMapping : BaseProjectionMapping<UpdateHistoryEntity, UpdateHistory>
    {
        /// <summary>
        /// Returned as an expression tree rather than a delegate; it copies UID and Parent along
        /// with the four period fields.
        /// </summary>
        public override Expression<Func<UpdateHistoryEntity, UpdateHistory>> ToProjection(IState state)
        {
            return (domainEntity => new UpdateHistory(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    PaymentPeriod = domainEntity.PaymentPeriod,
                    PeriodStart = domainEntity.PeriodStart,
                    PeriodEnd = domainEntity.PeriodEnd,
                    ProcessDate = domainEntity.ProcessDate
                });
        }

        /// <summary>
        /// Writes back only the four period fields; UID and Parent are left unchanged on the domain
        /// entity, so identity stays with the entity.
        /// </summary>
        public override void FromProjection(UpdateHistory projectedEntity, ref UpdateHistoryEntity domainEntity)
        {
            domainEntity.PaymentPeriod = projectedEntity.PaymentPeriod;
            domainEntity.PeriodStart = projectedEntity.PeriodStart;
            domainEntity.PeriodEnd = projectedEntity.PeriodEnd;
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
        }
    }
}
