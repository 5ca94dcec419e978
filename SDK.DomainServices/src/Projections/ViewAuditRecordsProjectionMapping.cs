/*
 * Maps an audit-record view entity to its projection as an expression tree, copying its
 * identifier, action date, user name and details, and passing the caller's state to the
 * projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAuditRecordsProjectionMapping : BaseProjectionMapping<ViewAuditRecordsEntity, ViewAuditRecordsProjection>
	{
		public override Expression<Func<ViewAuditRecordsEntity, ViewAuditRecordsProjection>> ToProjection(IState state)
		{
			// No member is transformed, so the projection's values equal the entity's.
			return domainEntity => new ViewAuditRecordsProjection(state)
			{
				UID = domainEntity.UID,
				DateOfAction = domainEntity.DateOfAction,
				UserName = domainEntity.UserName,
				Details = domainEntity.Details
			};
		}

		public override void FromProjection(ViewAuditRecordsProjection projectedEntity, ref ViewAuditRecordsEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
