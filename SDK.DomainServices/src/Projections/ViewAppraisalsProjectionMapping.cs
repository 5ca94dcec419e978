/*
 * Maps an appraisal-record view entity to its projection as a LINQ expression, copying six members
 * by name and passing the caller's state into each new projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAppraisalsProjectionMapping : BaseProjectionMapping<ViewAppraisalsEntity, ViewAppraisalsProjection>
	{
		public override Expression<Func<ViewAppraisalsEntity, ViewAppraisalsProjection>> ToProjection(IState state)
		{
			// The lambda captures the state argument, so every projection built from this
			// expression shares that one instance.
			return domainEntity => new ViewAppraisalsProjection(state)
			{
				UID = domainEntity.UID,
				DateOfAppraisal = domainEntity.DateOfAppraisal,
				NextInterimReview = domainEntity.NextInterimReview,
				NextAppraisal = domainEntity.NextAppraisal,
				ReviewedBy = domainEntity.ReviewedBy,
				Notes = domainEntity.Notes
			};
		}

		public override void FromProjection(ViewAppraisalsProjection projectedEntity, ref ViewAppraisalsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
