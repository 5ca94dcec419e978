/*
 * Maps ViewP32StatutoryFunding2Entity rows to ViewP32StatutoryFunding2Projection through an
 * expression tree that builds each projection with the captured IState and copies twelve members
 * by name. FromProjection always throws, so the mapping runs one way only. It copies the same
 * twelve members as ViewP32StatutoryFundingProjectionMapping, but the two classes share no code,
 * so a column added to one is not picked up by the other.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP32StatutoryFunding2ProjectionMapping : BaseProjectionMapping<ViewP32StatutoryFunding2Entity, ViewP32StatutoryFunding2Projection>
    {
        public override Expression<Func<ViewP32StatutoryFunding2Entity, ViewP32StatutoryFunding2Projection>> ToProjection(IState state)
        {
            // TaxFunding, TaxFundingReceived, AmountPaid and AmountDue are separate members copied
            // as held; nothing here nets one against another. Members omitted here keep the
            // projection's initial value.
            return domainEntity => new ViewP32StatutoryFunding2Projection(state)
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
        public override void FromProjection(ViewP32StatutoryFunding2Projection projectedEntity, ref ViewP32StatutoryFunding2Entity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
