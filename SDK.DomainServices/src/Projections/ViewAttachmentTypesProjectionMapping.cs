/*
 * Maps an attachment-types view entity to its projection as an expression tree, copying its
 * reference, descriptions, type, calculation status, report order and admin charge members, with
 * the caller's state passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAttachmentTypesProjectionMapping : BaseProjectionMapping<ViewAttachmentTypesEntity, ViewAttachmentTypesProjection>
	{
		public override Expression<Func<ViewAttachmentTypesEntity, ViewAttachmentTypesProjection>> ToProjection(IState state)
		{
			// The attachment-bands mapping copies each of these nine members under the same name,
			// so a change to a shared member may be needed in both places.
			return domainEntity => new ViewAttachmentTypesProjection(state)
			{
				UID = domainEntity.UID,
				AttachReference = domainEntity.AttachReference,
				DefaultDescription = domainEntity.DefaultDescription,
				AltDescription = domainEntity.AltDescription,
				AttType = domainEntity.AttType,
				CalcStatus = domainEntity.CalcStatus,
				CustomReportOrder = domainEntity.CustomReportOrder,
				AdminCharged = domainEntity.AdminCharged,
				AdminCost = domainEntity.AdminCost
			};
		}

		public override void FromProjection(ViewAttachmentTypesProjection projectedEntity, ref ViewAttachmentTypesEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
