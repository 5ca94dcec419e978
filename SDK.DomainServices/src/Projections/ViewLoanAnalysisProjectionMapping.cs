/*
 * Copies loan analysis rows into read-only projections that hold a count and ten fixed description
 * and total pairs. ToProjection returns the copying expression with the caller's IState attached
 * to each result, and FromProjection refuses to write back.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewLoanAnalysisProjectionMapping : BaseProjectionMapping<ViewLoanAnalysisEntity, ViewLoanAnalysisProjection>
    {
        /// <summary>
        /// The state is captured by the returned lambda, so each projection built from one call
        /// shares it.
        /// </summary>
        public override Expression<Func<ViewLoanAnalysisEntity, ViewLoanAnalysisProjection>> ToProjection(IState state)
        {
            // All ten Desc and Total pairs are copied whatever NumItems holds. With NumItems at 3,
            // for example, Desc4 to Desc10 still carry whatever the entity has, so limiting output
            // to the first NumItems pairs is left to the reader.
            return domainEntity =>
                new ViewLoanAnalysisProjection(state) {
                    UID = domainEntity.UID,
                    NumItems = domainEntity.NumItems,
                    Desc1 = domainEntity.Desc1,
                    Total1 = domainEntity.Total1,
                    Desc2 = domainEntity.Desc2,
                    Total2 = domainEntity.Total2,
                    Desc3 = domainEntity.Desc3,
                    Total3 = domainEntity.Total3,
                    Desc4 = domainEntity.Desc4,
                    Total4 = domainEntity.Total4,
                    Desc5 = domainEntity.Desc5,
                    Total5 = domainEntity.Total5,
                    Desc6 = domainEntity.Desc6,
                    Total6 = domainEntity.Total6,
                    Desc7 = domainEntity.Desc7,
                    Total7 = domainEntity.Total7,
                    Desc8 = domainEntity.Desc8,
                    Total8 = domainEntity.Total8,
                    Desc9 = domainEntity.Desc9,
                    Total9 = domainEntity.Total9,
                    Desc10 = domainEntity.Desc10,
                    Total10 = domainEntity.Total10,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewLoanAnalysisProjection projectedEntity, ref ViewLoanAnalysisEntity domainEntity)
        {
            // Rejects every write-back with NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
