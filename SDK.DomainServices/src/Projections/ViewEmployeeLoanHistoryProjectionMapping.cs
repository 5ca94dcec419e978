/*
 * Maps a loan history view row to its projection with an expression that copies nine columns by
 * name and passes the caller's IState to the constructor, while mapping back throws.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    public class ViewEmployeeLoanHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeeLoanHistoryEntity, ViewEmployeeLoanHistoryProjection>
    {	 
        public override Expression<Func<ViewEmployeeLoanHistoryEntity, ViewEmployeeLoanHistoryProjection>> ToProjection(IState state)
        {
            // Balances are copied, not derived, so BalanceBF 500 and BalanceCF 450 stay 500 and
            // 450, with no check against AmtPaidCur or AmtPaidHol.
            return domainEntity => new ViewEmployeeLoanHistoryProjection(state)
            {
				UID = domainEntity.UID,
				HistoryRef = domainEntity.HistoryRef,
				LoanReference = domainEntity.LoanReference,
				BalanceBF = domainEntity.BalanceBF,
				BalanceCF = domainEntity.BalanceCF,
				Status = domainEntity.Status,
				AmtPaidCur = domainEntity.AmtPaidCur,
				AmtPaidHol = domainEntity.AmtPaidHol,
				LoanDescription = domainEntity.LoanDescription,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeLoanHistoryProjection projectedEntity, ref ViewEmployeeLoanHistoryEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
