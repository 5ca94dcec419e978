/*
 * Builds a read-only projection of ViewStudentLoanRatesEntity, copying UID, EndOfTaxYear,
 * ValidFrom, SLRPlanType, SLRThreshold and SLRRate into a projection constructed with the supplied
 * IState.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewStudentLoanRatesProjectionMapping : BaseProjectionMapping<ViewStudentLoanRatesEntity, ViewStudentLoanRatesProjection>
	{
		public override Expression<Func<ViewStudentLoanRatesEntity, ViewStudentLoanRatesProjection>> ToProjection(IState state)
		{
			return domainEntity => new ViewStudentLoanRatesProjection(state)
			{
				UID = domainEntity.UID,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				ValidFrom = domainEntity.ValidFrom,
				SLRPlanType = domainEntity.SLRPlanType,
				SLRThreshold = domainEntity.SLRThreshold,
				SLRRate = domainEntity.SLRRate,
			};
		}
		
		/// <summary>
		/// The reverse mapping throws NotSupportedException on every call.
		/// </summary>
		public override void FromProjection(ViewStudentLoanRatesProjection projectedEntity, ref ViewStudentLoanRatesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
