/*
 * Maps a loans view row to its projection with an expression that copies each column by name and
 * gives every projection the IState passed to ToProjection, while the reverse mapping throws.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    public class ViewEmployeeLoansProjectionMapping : BaseProjectionMapping<ViewEmployeeLoansEntity, ViewEmployeeLoansProjection>
    {	 
        public override Expression<Func<ViewEmployeeLoansEntity, ViewEmployeeLoansProjection>> ToProjection(IState state)
        {
            // Current and default values travel side by side, so Amount and DefaultAmount, or NDR
            // and DefaultNDR, arrive independently. Nothing here falls back to a default when the
            // current value is zero or null.
            return domainEntity => new ViewEmployeeLoansProjection(state)
            {
				UID = domainEntity.UID,
				LoanReference = domainEntity.LoanReference,
				Amount = domainEntity.Amount,
				NDR = domainEntity.NDR,
StartDate = domainEntity.StartDate,
				AmountPaidTD = domainEntity.AmountPaidTD,
				Status = domainEntity.Status,
				AmtPaidCur = domainEntity.AmtPaidCur,
				AmtPaidHol = domainEntity.AmtPaidHol,
				AmtToPayCur = domainEntity.AmtToPayCur,
				AmtToPayHol = domainEntity.AmtToPayHol,
				Description = domainEntity.Description,
				DefaultAmount = domainEntity.DefaultAmount,
				DefaultNDR = domainEntity.DefaultNDR,
				TransferP11D = domainEntity.TransferP11D,
				CustomReportOrder = domainEntity.CustomReportOrder,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeLoansProjection projectedEntity, ref ViewEmployeeLoansEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
