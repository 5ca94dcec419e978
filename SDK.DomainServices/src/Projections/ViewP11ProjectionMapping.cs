/*
 * Turns each ViewP11Entity row into a ViewP11Projection by way of an expression tree, and declines
 * the opposite mapping. ToProjection returns the lambda unevaluated. A caller compiles it or hands
 * it to a LINQ provider, and only then does any copying happen. Every projection built from one
 * expression is constructed with the same IState captured from the call. Values move across by
 * member name with no arithmetic, so columns such as TotalTaxDue or StudentLoanTD arrive exactly
 * as the entity holds them.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Adds no state of its own to BaseProjectionMapping; both overrides work only from their
    /// arguments.
    /// </summary>
    public class ViewP11ProjectionMapping : BaseProjectionMapping<ViewP11Entity, ViewP11Projection>
    {
        /// <summary>
        /// Each call builds a new expression. state is captured rather than evaluated, so it is not
        /// used until a projection is actually constructed, and a null state goes straight to the
        /// constructor.
        /// </summary>
        public override Expression<Func<ViewP11Entity, ViewP11Projection>> ToProjection(IState state)
        {
            // Plain and NI-prefixed versions of a figure, for example EarningsToLEL and
            // NIEarningsToLEL, are separate members on both sides and are copied independently;
            // neither is derived from the other here. Flags such as StudentLoanFlag, ManualNI and
            // OnHoliday pass through unchanged. A member left out of this list keeps the
            // projection's own initial value.
            return domainEntity => new ViewP11Projection(state)
            {
                UID = domainEntity.UID,
                Section = domainEntity.Section,
                SortIndex = domainEntity.SortIndex,
                StandardEarnings = domainEntity.StandardEarnings,
                TotalContributions = domainEntity.TotalContributions,
                EmployeesContribution = domainEntity.EmployeesContribution,
                ContractedOutEarnings = domainEntity.ContractedOutEarnings,
                ContractedOutContribution = domainEntity.ContractedOutContribution,
                SSPPaid = domainEntity.SSPPaid,
                SMPPaid = domainEntity.SMPPaid,
                TaxWeek = domainEntity.TaxWeek,
                Pay = domainEntity.Pay,
                TotalPay = domainEntity.TotalPay,
                FreePay = domainEntity.FreePay,
                AddPayTD = domainEntity.AddPayTD,
                TaxablePay = domainEntity.TaxablePay,
                TotalTaxDue = domainEntity.TotalTaxDue,
                TaxDue = domainEntity.TaxDue,
                RegLimit = domainEntity.RegLimit,
                TaxDeducted = domainEntity.TaxDeducted,
                TaxNotDeducted = domainEntity.TaxNotDeducted,
                NICategory = domainEntity.NICategory,
                NIStandardEarnings = domainEntity.NIStandardEarnings,
                NITotalContributions = domainEntity.NITotalContributions,
                NIEmployeesContribution = domainEntity.NIEmployeesContribution,
                NIContractedOutEarnings = domainEntity.NIContractedOutEarnings,
                NIContractedOutContribution = domainEntity.NIContractedOutContribution,
                NISconRef = domainEntity.NISconRef,
                OnHoliday = domainEntity.OnHoliday,
                EmployerRebate = domainEntity.EmployerRebate,
                EarningsToLEL = domainEntity.EarningsToLEL,
                EarningsToUAP = domainEntity.EarningsToUAP,
                EarningsToUEL = domainEntity.EarningsToUEL,
                NIEmployerRebate = domainEntity.NIEmployerRebate,
                NIEarningsToLEL = domainEntity.NIEarningsToLEL,
                NIEarningsToUAP = domainEntity.NIEarningsToUAP,
                NIEarningsToUEL = domainEntity.NIEarningsToUEL,
                EmployeeRebate = domainEntity.EmployeeRebate,
                EarningsToEeET = domainEntity.EarningsToEeET,
                EarningsToErET = domainEntity.EarningsToErET,
                NIEmployeeRebate = domainEntity.NIEmployeeRebate,
                NIEarningsToEeET = domainEntity.NIEarningsToEeET,
                NIEarningsToErET = domainEntity.NIEarningsToErET,
                StudentLoan = domainEntity.StudentLoan,
                StudentLoanTD = domainEntity.StudentLoanTD,
                PostgraduateLoan = domainEntity.PostgraduateLoan,
                PostgraduateLoanTD = domainEntity.PostgraduateLoanTD,
                StudentLoanFlag = domainEntity.StudentLoanFlag,
                TaxCredit = domainEntity.TaxCredit,
                TaxCreditTD = domainEntity.TaxCreditTD,
                EarningsToET = domainEntity.EarningsToET,
                NIEarningsToET = domainEntity.NIEarningsToET,
                ManualNI = domainEntity.ManualNI,
                SAPPaid = domainEntity.SAPPaid,
                SPPPaid = domainEntity.SPPPaid,
                ShPPPaid = domainEntity.ShPPPaid
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP11Projection projectedEntity, ref ViewP11Entity domainEntity)
        {
            // The call fails before touching either argument. The ref entity is unchanged, and
            // even null arguments produce this same exception.
            throw new NotSupportedException();
        }
    }
}

#endregion
