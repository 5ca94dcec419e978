/*
 * Maps a cash-analysis view entity to its projection as an expression tree, copying a section, net
 * pay, twelve quantity columns, twelve cash-value columns and two totals, with the caller's state
 * passed to the projection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
	public class ViewCashAnalysisProjectionMapping : BaseProjectionMapping<ViewCashAnalysisEntity, ViewCashAnalysisProjection>
	{
		public override Expression<Func<ViewCashAnalysisEntity, ViewCashAnalysisProjection>> ToProjection(IState state)
		{
			// Qty and CashValue members are paired by index from 1 to 12. Total and TotalNetPay
			// are copied from the entity and are not summed from the columns here.
			return domainEntity => new ViewCashAnalysisProjection(state)
			{
				UID = domainEntity.UID,
				Section = domainEntity.Section,
				NetPay = domainEntity.NetPay,
				Qty1 = domainEntity.Qty1,
				Qty2 = domainEntity.Qty2,
				Qty3 = domainEntity.Qty3,
				Qty4 = domainEntity.Qty4,
				Qty5 = domainEntity.Qty5,
				Qty6 = domainEntity.Qty6,
				Qty7 = domainEntity.Qty7,
				Qty8 = domainEntity.Qty8,
				Qty9 = domainEntity.Qty9,
				Qty10 = domainEntity.Qty10,
				Qty11 = domainEntity.Qty11,
				Qty12 = domainEntity.Qty12,
				CashValue1 = domainEntity.CashValue1,
				CashValue2 = domainEntity.CashValue2,
				CashValue3 = domainEntity.CashValue3,
				CashValue4 = domainEntity.CashValue4,
				CashValue5 = domainEntity.CashValue5,
				CashValue6 = domainEntity.CashValue6,
				CashValue7 = domainEntity.CashValue7,
				CashValue8 = domainEntity.CashValue8,
				CashValue9 = domainEntity.CashValue9,
				CashValue10 = domainEntity.CashValue10,
				CashValue11 = domainEntity.CashValue11,
				CashValue12 = domainEntity.CashValue12,
				Total = domainEntity.Total,
				TotalNetPay = domainEntity.TotalNetPay
			};
		}

		public override void FromProjection(ViewCashAnalysisProjection projectedEntity, ref ViewCashAnalysisEntity domainEntity)
		{
			throw new NotImplementedException();
		}
	}

}
