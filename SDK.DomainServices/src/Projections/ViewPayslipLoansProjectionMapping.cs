/*
 * Maps a payslip loans entity onto its projection through a LINQ expression that copies the
 * identifier, the item count, the history reference and ten numbered pairs of description and
 * total into like-named properties. The mapping's state is handed to each new projection's
 * constructor.
 */
namespace SDK.DomainServices.Projections
{
    #region Using Directives

using System.Linq.Expressions;

using Interfaces;

using DomainServices;

using CrossCutting;

    #endregion Using Directives

    public class ViewPayslipLoansProjectionMapping : BaseProjectionMapping<ViewPayslipLoansEntity, ViewPayslipLoansProjection>
    {
        public override Expression<System.Func<ViewPayslipLoansEntity, ViewPayslipLoansProjection>> ToProjection(IState state)
        {
            // Unlike the attachments mapping, there is no to-date total per slot, only a
            // description and total for each of the ten, so every pair must be listed here or it
            // stays at its default.
            return domainEntity => new ViewPayslipLoansProjection(state)
			{
				UID = domainEntity.UID,
				NumItems = domainEntity.NumItems,
				HistoryRef = domainEntity.HistoryRef,
				Desc1 = domainEntity.Desc1,
				Total1 = domainEntity.Total1,
				Desc2 = domainEntity.Desc2,
				Total2 = domainEntity.Total2,
				Desc3 = domainEntity.Desc3,
				Total3 = domainEntity.Total3,
				Desc4 = domainEntity.Desc4,
				Total4 = domainEntity.Total4,
				Desc5 = domainEntity.Desc5,
				Total5 = domainEntity.Total5,
				Desc6 = domainEntity.Desc6,
				Total6 = domainEntity.Total6,
				Desc7 = domainEntity.Desc7,
				Total7 = domainEntity.Total7,
				Desc8 = domainEntity.Desc8,
				Total8 = domainEntity.Total8,
				Desc9 = domainEntity.Desc9,
				Total9 = domainEntity.Total9,
				Desc10 = domainEntity.Desc10,
				Total10 = domainEntity.Total10
			};
        }

        public override void FromProjection(ViewPayslipLoansProjection projectedEntity, ref ViewPayslipLoansEntity domainEntity)
        {
            throw new System.NotImplementedException();			
        }
     }
} // EoN ViewPayslipLoansProjectionMapping.cs
