/*
 * Maps loan history entries between LoanHistoryEntity and LoanHistory. The expression copies UID,
 * Description, ProcessDate and Loan. FromProjection copies the last three back onto an existing
 * entity and keeps its UID.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class LoanHistoryMapping : BaseProjectionMapping<LoanHistoryEntity, LoanHistory>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<LoanHistoryEntity, LoanHistory>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The lambda captures the state parameter, so all projections from this expression
            // share it.
            Expression<Func<LoanHistoryEntity, LoanHistory>> result =
#pragma warning restore
                domainEntity => new LoanHistory(state)
                {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description,
                    ProcessDate = domainEntity.ProcessDate,
                    Loan = domainEntity.Loan
                };
            // The hook runs once when the expression is built, not once per entity.
            MappingToProjection();
            return result;
        }

        public override void FromProjection(LoanHistory projectedEntity, ref LoanHistoryEntity domainEntity)
        {
            domainEntity.Description = projectedEntity.Description;
            domainEntity.ProcessDate = projectedEntity.ProcessDate;
            // Loan is assigned directly, with no conversion or check.
            domainEntity.Loan = projectedEntity.Loan;
            MappingFromProjection();
        }
    }
}
