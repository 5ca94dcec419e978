/*
 * Converts auto-enrolment band entities to and from the AutoEnrolmentBand projection. ToProjection
 * builds an expression that creates a projection carrying the entity's UID, Parent and every
 * lower-threshold, upper-threshold and earnings-trigger value. FromProjection copies those same
 * values back onto an existing entity. The base figures and their weekly, two-weekly, four-weekly
 * and monthly variants are separate properties that are copied one for one, so none of them is
 * derived from another here. A new band property has to be added to both methods, or edits made on
 * the projection never reach the entity.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class AutoEnrolmentBandMapping : BaseProjectionMapping<AutoEnrolmentBandEntity, AutoEnrolmentBand>
    {
        /// <summary>
        /// Returns an expression tree rather than a compiled delegate. The state argument is
        /// captured by the lambda, so every projection created from this expression receives that
        /// same state object.
        /// </summary>
        public override Expression<Func<AutoEnrolmentBandEntity, AutoEnrolmentBand>> ToProjection(IState state)
        {
            // Each initializer line copies a value unchanged. A weekly threshold, for example, is
            // read from its own entity property and is not computed from the base threshold.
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
        /// Writes back all fifteen threshold and trigger values but not UID or Parent, so the
        /// entity's identity and owner stay as they were. The ref parameter would let an override
        /// replace the caller's variable, but this one only sets properties on the instance it is
        /// given.
        /// </summary>
        public override void FromProjection(AutoEnrolmentBand projectedEntity, ref AutoEnrolmentBandEntity domainEntity)
        {
            domainEntity.LowerThreshold = projectedEntity.LowerThreshold;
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
