/*
 * Projects ViewSelectedLoanTypesEntity into ViewSelectedLoanTypesProjection by copying six
 * properties, UID through CustomReportOrder, unchanged. The projection receives the IState given
 * to ToProjection.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	public class ViewSelectedLoanTypesProjectionMapping : BaseProjectionMapping<ViewSelectedLoanTypesEntity, ViewSelectedLoanTypesProjection>
	{
		public override Expression<Func<ViewSelectedLoanTypesEntity, ViewSelectedLoanTypesProjection>> ToProjection(IState state)
		{
			return domainEntity => new ViewSelectedLoanTypesProjection(state)
			{
				UID = domainEntity.UID,
				Description = domainEntity.Description,
				Amount = domainEntity.Amount,
				NDR = domainEntity.NDR,
				TransferP11D = domainEntity.TransferP11D,
				CustomReportOrder = domainEntity.CustomReportOrder,
			};
		}
		
		/// <summary>
		/// The reverse mapping is not available: every call throws NotSupportedException, and the
		/// entity passed by ref stays as it was.
		/// </summary>
		public override void FromProjection(ViewSelectedLoanTypesProjection projectedEntity, ref ViewSelectedLoanTypesEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
