/*
 * Produces the entity-to-projection mapping for ViewP32 rows. ToProjection returns an expression
 * tree that, when compiled or run by a LINQ provider, constructs a ViewP32Projection with the
 * captured IState and copies each listed member from the ViewP32Entity by name. FromProjection
 * refuses the reverse and always throws. Summary figures such as NetNIC, NetTax, TotalDeductions,
 * TotalDue and AmountDue are copied as stored, not recomputed from the paid, recovered and
 * compensation members alongside them, so the projection shows exactly what the entity holds.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Contributes no fields; the two overrides depend only on their arguments.
    /// </summary>
    public class ViewP32ProjectionMapping : BaseProjectionMapping<ViewP32Entity, ViewP32Projection>
    {
        /// <summary>
        /// state is captured by the lambda rather than read now, so one returned expression gives
        /// every projection it builds the same IState.
        /// </summary>
        public override Expression<Func<ViewP32Entity, ViewP32Projection>> ToProjection(IState state)
        {
            // Each statutory payment type, SMP, SPP, ShPP and SAP, has its own Paid, Recovered and
            // Compensation members, copied one to one. SSPRecovered and SSPThresholdPercentage
            // likewise pass through without any percentage being applied. A member omitted here
            // keeps the projection's initial value.
            return domainEntity => new ViewP32Projection(state)
            {
                UID = domainEntity.UID,
                TaxYearStart = domainEntity.TaxYearStart,
                TaxMonth = domainEntity.TaxMonth,
                DateFrom = domainEntity.DateFrom,
                DateTo = domainEntity.DateTo,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                TotalNIC = domainEntity.TotalNIC,
                EmployeeRebate = domainEntity.EmployeeRebate,
                EmployerRebate = domainEntity.EmployerRebate,
                TotalTax = domainEntity.TotalTax,
                TaxRefundWithheld = domainEntity.TaxRefundWithheld,
                PaidTaxRefundWithheld = domainEntity.PaidTaxRefundWithheld,
                SSPPaid = domainEntity.SSPPaid,
                SMPPaid = domainEntity.SMPPaid,
                SPPPaid = domainEntity.SPPPaid,
                ShPPPaid = domainEntity.ShPPPaid,
                SAPPaid = domainEntity.SAPPaid,
                SMPRecovered = domainEntity.SMPRecovered,
                SPPRecovered = domainEntity.SPPRecovered,
                ShPPRecovered = domainEntity.ShPPRecovered,
                SAPRecovered = domainEntity.SAPRecovered,
                SMPCompensation = domainEntity.SMPCompensation,
                SPPCompensation = domainEntity.SPPCompensation,
                ShPPCompensation = domainEntity.ShPPCompensation,
                SAPCompensation = domainEntity.SAPCompensation,
                StudentLoanPaid = domainEntity.StudentLoanPaid,
                PostgraduateLoanPaid = domainEntity.PostgraduateLoanPaid,
                TotalDeductions = domainEntity.TotalDeductions,
                NetNIC = domainEntity.NetNIC,
                NetTax = domainEntity.NetTax,
                TotalDue = domainEntity.TotalDue,
                SSPThresholdPercentage = domainEntity.SSPThresholdPercentage,
                StatutoryCompensation = domainEntity.StatutoryCompensation,
                TaxCredits = domainEntity.TaxCredits,
                NICHolRecovered = domainEntity.NICHolRecovered,
                SxPFundingReceived = domainEntity.SxPFundingReceived,
                TaxRefundReceived = domainEntity.TaxRefundReceived,
                TaxCreditFunding = domainEntity.TaxCreditFunding,
                EmployerNIC = domainEntity.EmployerNIC,
                AmountDue = domainEntity.AmountDue,
                EmploymentAllowance = domainEntity.EmploymentAllowance,
                SSPRecovered = domainEntity.SSPRecovered,
                ApprenticeshipLevy = domainEntity.ApprenticeshipLevy
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP32Projection projectedEntity, ref ViewP32Entity domainEntity)
        {
            // Fails without reading either argument, leaving the ref entity as passed.
            throw new NotSupportedException();
        }
    }
}

#endregion
