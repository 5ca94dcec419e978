/*
 * Maps rows of the pro-rata enrolment bands view into projections for reading, pairing each pay
 * period and frequency with both its pro-rata and annual threshold values; FromProjection refuses
 * the reverse.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewProrataEnrolmentBandsProjectionMapping : BaseProjectionMapping<ViewProrataEnrolmentBandsEntity, ViewProrataEnrolmentBandsProjection>
    {
        public override Expression<Func<ViewProrataEnrolmentBandsEntity, ViewProrataEnrolmentBandsProjection>> ToProjection(IState state)
        {
            // The pro-rata figures are copied as stored rather than derived here from the annual
            // ones, so a projection's ProRataLowerThreshold and AnnualThreshold agree only as far
            // as the source row does.
            return domainEntity => new ViewProrataEnrolmentBandsProjection(state)
            {
                UID = domainEntity.UID,
                PayPeriod = domainEntity.PayPeriod,
                Frequency = domainEntity.Frequency,
                ProRataLowerThreshold = domainEntity.ProRataLowerThreshold,
                ProRataEarningsTrigger = domainEntity.ProRataEarningsTrigger,
                AnnualThreshold = domainEntity.AnnualThreshold,
                AnnualEarningsTrigger = domainEntity.AnnualEarningsTrigger,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                ValidFrom = domainEntity.ValidFrom,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewProrataEnrolmentBandsProjection projectedEntity, ref ViewProrataEnrolmentBandsEntity domainEntity)
        {
            // Band rows cannot be changed through this mapping.
            throw new NotSupportedException();
        }
    }
}
