/*
 * Maps the post-graduate loan rates view to projections in one direction only, copying each rate
 * row's threshold, rate and validity fields; FromProjection rejects writing back.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPostGraduateLoanRatesProjectionMapping : BaseProjectionMapping<ViewPostGraduateLoanRatesEntity, ViewPostGraduateLoanRatesProjection>
    {
        public override Expression<Func<ViewPostGraduateLoanRatesEntity, ViewPostGraduateLoanRatesProjection>> ToProjection(IState state)
        {
            // Threshold and rate pass through untouched, so any rounding, or any choice of row by
            // EndOfTaxYear and ValidFrom, happens outside this mapping.
            return domainEntity => new ViewPostGraduateLoanRatesProjection(state)
            {
                UID = domainEntity.UID,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                ValidFrom = domainEntity.ValidFrom,
                PGLRThreshold = domainEntity.PGLRThreshold,
                PGLRRate = domainEntity.PGLRRate,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewPostGraduateLoanRatesProjection projectedEntity, ref ViewPostGraduateLoanRatesEntity domainEntity)
        {
            // A rate projection cannot update its entity.
            throw new NotSupportedException();
        }
    }
}
