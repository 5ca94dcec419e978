/*
 * Maps variance reports to and from their projection, exposing just the UID and a Description.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class VarianceReportMapping : BaseProjectionMapping<VarianceReportEntity, Projections.VarianceReport>
    {
        public override Expression<Func<VarianceReportEntity, Projections.VarianceReport>> ToProjection(IState state)
            => domainEntity => new Projections.VarianceReport(state)
            {
                UID = domainEntity.UID,
                Description = domainEntity.Description
            };

        /// <summary>
        /// Only Description is copied onto the entity. Its UID is never replaced from the
        /// projection.
        /// </summary>
        public override void FromProjection(Projections.VarianceReport projectedEntity, ref VarianceReportEntity domainEntity)
        {
            domainEntity.Description = projectedEntity.Description;
        }
    }
}
