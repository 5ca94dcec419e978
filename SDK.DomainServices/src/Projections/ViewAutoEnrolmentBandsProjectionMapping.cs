/*
 * Maps an auto-enrolment bands view entity to its projection as an expression tree. It copies a
 * lower threshold, an earnings trigger and an upper threshold for each frequency, plus the
 * tax-year end, the validity start and a sequence number. The projection gets the caller's state.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAutoEnrolmentBandsProjectionMapping : BaseProjectionMapping<ViewAutoEnrolmentBandsEntity, ViewAutoEnrolmentBandsProjection>
	{
		public override Expression<Func<ViewAutoEnrolmentBandsEntity, ViewAutoEnrolmentBandsProjection>> ToProjection(IState state)
		{
			// The unsuffixed trio and the Weekly, Monthly, FourWeekly and TwoWeekly trios are five
			// separate sets copied side by side, and none is derived from another. A change to one
			// set's figures on the entity shows up only in that set.
			return domainEntity => new ViewAutoEnrolmentBandsProjection(state)
			{
				UID = domainEntity.UID,
				LowerThreshold = domainEntity.LowerThreshold,
				EarningsTrigger = domainEntity.EarningsTrigger,
				UpperThreshold = domainEntity.UpperThreshold,
				LowerThresholdWeekly = domainEntity.LowerThresholdWeekly,
				EarningsTriggerWeekly = domainEntity.EarningsTriggerWeekly,
				UpperThresholdWeekly = domainEntity.UpperThresholdWeekly,
				LowerThresholdMonthly = domainEntity.LowerThresholdMonthly,
				EarningsTriggerMonthly = domainEntity.EarningsTriggerMonthly,
				UpperThresholdMonthly = domainEntity.UpperThresholdMonthly,
				LowerThresholdFourWeekly = domainEntity.LowerThresholdFourWeekly,
				EarningsTriggerFourWeekly = domainEntity.EarningsTriggerFourWeekly,
				UpperThresholdFourWeekly = domainEntity.UpperThresholdFourWeekly,
				LowerThresholdTwoWeekly = domainEntity.LowerThresholdTwoWeekly,
				EarningsTriggerTwoWeekly = domainEntity.EarningsTriggerTwoWeekly,
				UpperThresholdTwoWeekly = domainEntity.UpperThresholdTwoWeekly,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				ValidFrom = domainEntity.ValidFrom,
				SequenceID = domainEntity.SequenceID
			};
		}

		public override void FromProjection(ViewAutoEnrolmentBandsProjection projectedEntity, ref ViewAutoEnrolmentBandsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
