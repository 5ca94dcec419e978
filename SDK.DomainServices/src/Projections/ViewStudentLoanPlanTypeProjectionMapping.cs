/*
 * Projects ViewStudentLoanPlanTypeEntity into ViewStudentLoanPlanTypeProjection one way. It copies
 * UID, SLRType, SLRTypeDescription and the effective-from and end dates unchanged.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewStudentLoanPlanTypeProjectionMapping : BaseProjectionMapping<ViewStudentLoanPlanTypeEntity, ViewStudentLoanPlanTypeProjection>
	{
		public override Expression<Func<ViewStudentLoanPlanTypeEntity, ViewStudentLoanPlanTypeProjection>> ToProjection(IState state)
		{
			// The two dates are copied independently, so any ordering between
			// SLRTypeEffectiveFromDate and SLRTypeEndDate is whatever the entity already holds.
			return domainEntity => new ViewStudentLoanPlanTypeProjection(state)
			{
				UID = domainEntity.UID,
				SLRType = domainEntity.SLRType,
				SLRTypeDescription = domainEntity.SLRTypeDescription,
				SLRTypeEffectiveFromDate = domainEntity.SLRTypeEffectiveFromDate,
				SLRTypeEndDate = domainEntity.SLRTypeEndDate,
			};
		}
		
		public override void FromProjection(ViewStudentLoanPlanTypeProjection projectedEntity, ref ViewStudentLoanPlanTypeEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
