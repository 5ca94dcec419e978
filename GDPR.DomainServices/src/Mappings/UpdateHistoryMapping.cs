/*
 * Maps update history records, exposing the processing date and an employee reference that is read
 * out of the composite identifier.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class UpdateHistoryMapping : BaseProjectionMapping<UpdateHistoryEntity, Projections.UpdateHistory>
    {
        /// <summary>
        /// Reference is not a stored field. It comes from casting UID to UpdateHistoryIdentifier
        /// and reading EmployeeReference, so every UID seen here must be of that type.
        /// </summary>
        public override Expression<Func<UpdateHistoryEntity, Projections.UpdateHistory>> ToProjection(IState state)
            => domainEntity => new Projections.UpdateHistory(state)
            {
                UID = domainEntity.UID,
                Reference = ((UpdateHistoryIdentifier)domainEntity.UID).EmployeeReference,
                ProcessDate = domainEntity.ProcessDate
            };

        /// <summary>
        /// Only ProcessDate is written back. Reference derives from UID, so it has no separate
        /// field to update.
        /// </summary>
        public override void FromProjection(Projections.UpdateHistory projectedEntity, ref UpdateHistoryEntity domainEntity)
        {
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
        }
    }
}
