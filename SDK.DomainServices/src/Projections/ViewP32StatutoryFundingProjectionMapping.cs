/*
 * Maps ViewP32StatutoryFundingEntity rows to ViewP32StatutoryFundingProjection through an
 * expression tree that constructs each projection with the captured IState and copies twelve
 * members by name. The reverse mapping is refused, since FromProjection always throws. The member
 * list matches ViewP32StatutoryFunding2ProjectionMapping line for line, yet each class keeps its
 * own copy, so edits to one do not carry over to the other.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP32StatutoryFundingProjectionMapping : BaseProjectionMapping<ViewP32StatutoryFundingEntity, ViewP32StatutoryFundingProjection>
    {
        public override Expression<Func<ViewP32StatutoryFundingEntity, ViewP32StatutoryFundingProjection>> ToProjection(IState state)
        {
            // SSPRecovered, SxPFundingReceived, EmployerNIC, EmploymentAllowance and
            // ApprenticeshipLevy pass through unchanged, and no amount is netted or totalled here.
            // Omitted members keep the projection's initial value.
            return domainEntity => new ViewP32StatutoryFundingProjection(state)
            {
                UID = domainEntity.UID,
                EndOfTaxYear = domainEntity.EndOfTaxYear,
                TaxMonth = domainEntity.TaxMonth,
                TaxFunding = domainEntity.TaxFunding,
                SSPRecovered = domainEntity.SSPRecovered,
                SxPFundingReceived = domainEntity.SxPFundingReceived,
                TaxFundingReceived = domainEntity.TaxFundingReceived,
                AmountPaid = domainEntity.AmountPaid,
                EmployerNIC = domainEntity.EmployerNIC,
                AmountDue = domainEntity.AmountDue,
                EmploymentAllowance = domainEntity.EmploymentAllowance,
                ApprenticeshipLevy = domainEntity.ApprenticeshipLevy
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP32StatutoryFundingProjection projectedEntity, ref ViewP32StatutoryFundingEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
