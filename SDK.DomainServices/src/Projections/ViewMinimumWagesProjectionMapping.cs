/*
 * Turns minimum wage band rows into read-only projections. Each column is copied through the
 * ToProjection expression along with the caller's IState, and FromProjection rejects writes.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewMinimumWagesProjectionMapping : BaseProjectionMapping<ViewMinimumWagesEntity, ViewMinimumWagesProjection>
    {
        public override Expression<Func<ViewMinimumWagesEntity, ViewMinimumWagesProjection>> ToProjection(IState state)
        {
            // BandFrom, BandTo and Bandwidth are copied separately, and Bandwidth is not
            // recomputed from the bounds, so a row whose stored width disagrees with its bounds
            // keeps that disagreement. Choosing the band for a given pay is not done here.
            return domainEntity =>
                new ViewMinimumWagesProjection(state) {
                    UID = domainEntity.UID,
                    MinimumWageReference = domainEntity.MinimumWageReference,
                    BandFrom = domainEntity.BandFrom,
                    BandTo = domainEntity.BandTo,
                    Bandwidth = domainEntity.Bandwidth,
                    HourlyRate = domainEntity.HourlyRate,
                    EndOfTaxYear = domainEntity.EndOfTaxYear,
                    ValidFrom = domainEntity.ValidFrom,
                    SequenceID = domainEntity.SequenceID,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewMinimumWagesProjection projectedEntity, ref ViewMinimumWagesEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
