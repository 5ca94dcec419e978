/*
 * Maps auto-enrolment band thresholds between the stored entity and its projection, in both
 * directions. ToProjection builds a new projection carrying the identity, the parent and every
 * threshold for each pay frequency. FromProjection writes the edited thresholds back onto an
 * existing entity in place. The two methods must stay in step: a threshold added to one side and
 * not the other is silently lost on a round trip.
 */
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace PensionProviders.DomainServices.Projections
{
    public class AutoEnrolmentBandMapping : BaseProjectionMapping<AutoEnrolmentBandEntity, AutoEnrolmentBand>
    {
        /// <summary>
        /// Returns an expression tree rather than a delegate, so a LINQ provider can translate it
        /// or a caller can compile it. The given state is captured and handed to each projection
        /// built.
        /// </summary>
        public override Expression<System.Func<AutoEnrolmentBandEntity, AutoEnrolmentBand>> ToProjection(IState state)
        {
            return domainEntity => new AutoEnrolmentBand(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                LowerThreshold = domainEntity.LowerThreshold,
                EarningsTrigger = domainEntity.EarningsTrigger,
                UpperThreshold = domainEntity.UpperThreshold,
                EarningsTriggerWeekly = domainEntity.EarningsTriggerWeekly,
                EarningsTriggerMonthly = domainEntity.EarningsTriggerMonthly,
                EarningsTrigger2Weekly = domainEntity.EarningsTrigger2Weekly,
                EarningsTrigger4Weekly = domainEntity.EarningsTrigger4Weekly,
                LowerThresholdWeekly = domainEntity.LowerThresholdWeekly,
                LowerThresholdMonthly = domainEntity.LowerThresholdMonthly,
                LowerThreshold2Weekly = domainEntity.LowerThreshold2Weekly,
                LowerThreshold4Weekly = domainEntity.LowerThreshold4Weekly,
                UpperThresholdWeekly = domainEntity.UpperThresholdWeekly,
                UpperThresholdMonthly = domainEntity.UpperThresholdMonthly,
                UpperThreshold2Weekly = domainEntity.UpperThreshold2Weekly,
                UpperThreshold4Weekly = domainEntity.UpperThreshold4Weekly
            };
        }

        /// <summary>
        /// UID and Parent are read but never written back, so a round trip cannot move a band to
        /// another key or parent. The entity is passed by ref, but only its properties change,
        /// never the reference itself.
        /// </summary>
        public override void FromProjection(AutoEnrolmentBand projectedEntity, ref AutoEnrolmentBandEntity domainEntity)
        {
            //We do not want to re-map every little piece of data here because we are sitting on the real object, so just write the things we really need to save
            domainEntity.LowerThreshold = projectedEntity.LowerThreshold;
            // Base thresholds come first, then the weekly, monthly, two-weekly and four-weekly
            // variants, in the same order as ToProjection, so a gap against that list is easy to
            // spot.
            domainEntity.EarningsTrigger = projectedEntity.EarningsTrigger;
            domainEntity.UpperThreshold = projectedEntity.UpperThreshold;
            domainEntity.EarningsTriggerWeekly = projectedEntity.EarningsTriggerWeekly;
            domainEntity.EarningsTriggerMonthly = projectedEntity.EarningsTriggerMonthly;
            domainEntity.EarningsTrigger2Weekly = projectedEntity.EarningsTrigger2Weekly;
            domainEntity.EarningsTrigger4Weekly = projectedEntity.EarningsTrigger4Weekly;
            domainEntity.LowerThresholdWeekly = projectedEntity.LowerThresholdWeekly;
            domainEntity.LowerThresholdMonthly = projectedEntity.LowerThresholdMonthly;
            domainEntity.LowerThreshold2Weekly = projectedEntity.LowerThreshold2Weekly;
            domainEntity.LowerThreshold4Weekly = projectedEntity.LowerThreshold4Weekly;
            domainEntity.UpperThresholdWeekly = projectedEntity.UpperThresholdWeekly;
            domainEntity.UpperThresholdMonthly = projectedEntity.UpperThresholdMonthly;
            domainEntity.UpperThreshold2Weekly = projectedEntity.UpperThreshold2Weekly;
            domainEntity.UpperThreshold4Weekly = projectedEntity.UpperThreshold4Weekly;
        }
    }
}
