/*
 * Maps payment history both ways. ToProjection yields an expression tree a LINQ provider can
 * translate into a query, and FromProjection copies edited values onto an existing entity.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PaymentHistoryMapping : BaseProjectionMapping<PaymentHistoryEntity, Projections.PaymentHistory>
    {
        /// <summary>
        /// UID and Parent are read into the projection but are never written back by
        /// FromProjection. Saving through this mapping therefore leaves the entity's identifier and
        /// parent link exactly as they were.
        /// </summary>
        public override Expression<Func<PaymentHistoryEntity, Projections.PaymentHistory>> ToProjection(IState state)
            => domainEntity => new PaymentHistory(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Reference = domainEntity.Reference,
                Description = domainEntity.Description,
                ProcessDate = domainEntity.ProcessDate
            };

        public override void FromProjection(Projections.PaymentHistory projectedEntity, ref PaymentHistoryEntity domainEntity)
        {
            domainEntity.Reference = projectedEntity.Reference;
            domainEntity.Description = projectedEntity.Description;
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
        }
    }
}
