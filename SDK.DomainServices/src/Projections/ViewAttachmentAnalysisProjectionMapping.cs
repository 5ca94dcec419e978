/*
 * Maps an attachment-analysis view entity to its projection as an expression tree, copying UID,
 * NumItems and fourteen numbered groups of Desc, Total and TotalTD. The caller's state goes to the
 * projection's constructor before the members are set.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewAttachmentAnalysisProjectionMapping : BaseProjectionMapping<ViewAttachmentAnalysisEntity, ViewAttachmentAnalysisProjection>
	{
		/// <summary>
		/// Returning an Expression rather than a Func lets a LINQ provider translate the member
		/// copies into its own query, and a caller that needs in-memory use can compile it first.
		/// </summary>
		public override Expression<Func<ViewAttachmentAnalysisEntity, ViewAttachmentAnalysisProjection>> ToProjection(IState state)
		{
			// Each numbered suffix is copied as a set of three, so Desc3, Total3 and TotalTD3 on
			// the projection come from the entity members with the same suffix. NumItems is copied
			// as is and does not limit which groups are filled.
			return domainEntity => new ViewAttachmentAnalysisProjection(state)
			{
				UID = domainEntity.UID,
				NumItems = domainEntity.NumItems,
				Desc1 = domainEntity.Desc1,
				Total1 = domainEntity.Total1,
				TotalTD1 = domainEntity.TotalTD1,
				Desc2 = domainEntity.Desc2,
				Total2 = domainEntity.Total2,
				TotalTD2 = domainEntity.TotalTD2,
				Desc3 = domainEntity.Desc3,
				Total3 = domainEntity.Total3,
				TotalTD3 = domainEntity.TotalTD3,
				Desc4 = domainEntity.Desc4,
				Total4 = domainEntity.Total4,
				TotalTD4 = domainEntity.TotalTD4,
				Desc5 = domainEntity.Desc5,
				Total5 = domainEntity.Total5,
				TotalTD5 = domainEntity.TotalTD5,
				Desc6 = domainEntity.Desc6,
				Total6 = domainEntity.Total6,
				TotalTD6 = domainEntity.TotalTD6,
				Desc7 = domainEntity.Desc7,
				Total7 = domainEntity.Total7,
				TotalTD7 = domainEntity.TotalTD7,
				Desc8 = domainEntity.Desc8,
				Total8 = domainEntity.Total8,
				TotalTD8 = domainEntity.TotalTD8,
				Desc9 = domainEntity.Desc9,
				Total9 = domainEntity.Total9,
				TotalTD9 = domainEntity.TotalTD9,
				Desc10 = domainEntity.Desc10,
				Total10 = domainEntity.Total10,
				TotalTD10 = domainEntity.TotalTD10,
				Desc11 = domainEntity.Desc11,
				Total11 = domainEntity.Total11,
				TotalTD11 = domainEntity.TotalTD11,
				Desc12 = domainEntity.Desc12,
				Total12 = domainEntity.Total12,
				TotalTD12 = domainEntity.TotalTD12,
				Desc13 = domainEntity.Desc13,
				Total13 = domainEntity.Total13,
				TotalTD13 = domainEntity.TotalTD13,
				Desc14 = domainEntity.Desc14,
				Total14 = domainEntity.Total14,
				TotalTD14 = domainEntity.TotalTD14
			};
		}

		public override void FromProjection(ViewAttachmentAnalysisProjection projectedEntity, ref ViewAttachmentAnalysisEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
