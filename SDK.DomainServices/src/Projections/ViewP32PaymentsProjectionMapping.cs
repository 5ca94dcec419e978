/*
 * Maps each ViewP32PaymentsEntity row to a ViewP32PaymentsProjection through an expression tree
 * that constructs the projection with the captured IState and copies thirteen members by name. The
 * reverse mapping always throws. Due and paid amounts for NI and tax are copied as separate
 * values, and no balance between them is worked out here.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP32PaymentsProjectionMapping : BaseProjectionMapping<ViewP32PaymentsEntity, ViewP32PaymentsProjection>
    {
        public override Expression<Func<ViewP32PaymentsEntity, ViewP32PaymentsProjection>> ToProjection(IState state)
        {
            // The four IRBankAcc members are carried through as held, with no formatting of the
            // sort code or account number. TaxPeriodFrom and TaxPeriodTo are copied without any
            // check that one precedes the other. Members absent here keep the projection's initial
            // values.
            return domainEntity => new ViewP32PaymentsProjection(state)
            {
                UID = domainEntity.UID,
                PostingDate = domainEntity.PostingDate,
                TaxPeriodFrom = domainEntity.TaxPeriodFrom,
                TaxPeriodTo = domainEntity.TaxPeriodTo,
                TaxYear = domainEntity.TaxYear,
                NIDue = domainEntity.NIDue,
                NIPaid = domainEntity.NIPaid,
                TaxDue = domainEntity.TaxDue,
                TaxPaid = domainEntity.TaxPaid,
                IRBankAccOfficeName = domainEntity.IRBankAccOfficeName,
                IRBankAccSortCode = domainEntity.IRBankAccSortCode,
                IRBankAccNumber = domainEntity.IRBankAccNumber,
                IRBankAccName = domainEntity.IRBankAccName
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP32PaymentsProjection projectedEntity, ref ViewP32PaymentsEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
