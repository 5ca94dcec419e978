/*
 * Exposes ViewSimpleAdHocReportEntity as a read-only ViewSimpleAdHocReportProjection through a
 * property-by-property copy expression, and the reverse mapping throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSimpleAdHocReportProjectionMapping : BaseProjectionMapping<ViewSimpleAdHocReportEntity, ViewSimpleAdHocReportProjection>
	{
		public override Expression<Func<ViewSimpleAdHocReportEntity, ViewSimpleAdHocReportProjection>> ToProjection(IState state)
		{
			// The generic slots are copied position for position: Date1–Date7, Text1–Text4,
			// Value1–Value8 and BOOL1–BOOL7, alongside UID, ID and UserID. Value3 on the entity
			// always lands in Value3 on the projection. No slot is reordered, merged or given a
			// default here.
			return domainEntity => new ViewSimpleAdHocReportProjection(state)
			{
				UID = domainEntity.UID,
				ID = domainEntity.ID,
				UserID = domainEntity.UserID,
				Date1 = domainEntity.Date1,
				Date2 = domainEntity.Date2,
				Date3 = domainEntity.Date3,
				Date4 = domainEntity.Date4,
				Date5 = domainEntity.Date5,
				Date6 = domainEntity.Date6,
				Date7 = domainEntity.Date7,
				Text1 = domainEntity.Text1,
				Text2 = domainEntity.Text2,
				Text3 = domainEntity.Text3,
				Text4 = domainEntity.Text4,
				Value1 = domainEntity.Value1,
				Value2 = domainEntity.Value2,
				Value3 = domainEntity.Value3,
				Value4 = domainEntity.Value4,
				Value5 = domainEntity.Value5,
				Value6 = domainEntity.Value6,
				Value7 = domainEntity.Value7,
				Value8 = domainEntity.Value8,
				BOOL1 = domainEntity.BOOL1,
				BOOL2 = domainEntity.BOOL2,
				BOOL3 = domainEntity.BOOL3,
				BOOL4 = domainEntity.BOOL4,
				BOOL5 = domainEntity.BOOL5,
				BOOL6 = domainEntity.BOOL6,
				BOOL7 = domainEntity.BOOL7,
			};
		}
		
		/// <summary>
		/// Throws NotSupportedException whenever called.
		/// </summary>
		public override void FromProjection(ViewSimpleAdHocReportProjection projectedEntity, ref ViewSimpleAdHocReportEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
