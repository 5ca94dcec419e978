/*
 * Maps a payslip attachments entity onto its projection through a LINQ expression. The expression
 * copies the identifier, the item count, the history reference and twelve numbered groups of
 * description, total and to-date total, each into the property of the same name. The state given
 * to the mapping is captured and passed to the constructor of every projection the expression
 * builds.
 */
namespace SDK.DomainServices.Projections
{
    #region Using Directives

using System.Linq.Expressions;

using Interfaces;

using DomainServices;

using CrossCutting;

    #endregion Using Directives

    /// <summary>
    /// Binds the attachments entity and projection types to the base mapping; the twelve slots are
    /// fixed properties, so a thirteenth would need new members on both types and a new line in the
    /// initializer.
    /// </summary>
    public class ViewPayslipAttachmentsProjectionMapping : BaseProjectionMapping<ViewPayslipAttachmentsEntity, ViewPayslipAttachmentsProjection>
    {
        public override Expression<System.Func<ViewPayslipAttachmentsEntity, ViewPayslipAttachmentsProjection>> ToProjection(IState state)
        {
            // NumItems is copied as a plain value alongside the slots; nothing here checks it
            // against which slots hold data.
            return domainEntity => new ViewPayslipAttachmentsProjection(state)
			{
				UID = domainEntity.UID,
				NumItems = domainEntity.NumItems,
				HistoryRef = domainEntity.HistoryRef,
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
				TotalTD12 = domainEntity.TotalTD12
			};
        }

        public override void FromProjection(ViewPayslipAttachmentsProjection projectedEntity, ref ViewPayslipAttachmentsEntity domainEntity)
        {
            throw new System.NotImplementedException();			
        }
     }
} // EoN ViewPayslipAttachmentsProjectionMapping.cs
