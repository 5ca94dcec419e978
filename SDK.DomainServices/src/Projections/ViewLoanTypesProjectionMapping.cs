/*
 * Maps loan type rows to read-only projections: ToProjection copies the six listed fields and
 * attaches the caller's IState, and FromProjection refuses writes.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewLoanTypesProjectionMapping : BaseProjectionMapping<ViewLoanTypesEntity, ViewLoanTypesProjection>
    {
        public override Expression<Func<ViewLoanTypesEntity, ViewLoanTypesProjection>> ToProjection(IState state)
        {
            // Amount and the flags are copied unchanged, and CustomReportOrder is passed through
            // without any sorting here, so ordering is up to whoever queries the projections.
            return domainEntity =>
                new ViewLoanTypesProjection(state) {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description,
                    Amount = domainEntity.Amount,
                    NDR = domainEntity.NDR,
                    TransferP11D = domainEntity.TransferP11D,
                    CustomReportOrder = domainEntity.CustomReportOrder,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewLoanTypesProjection projectedEntity, ref ViewLoanTypesEntity domainEntity)
        {
            // Fails on every call.
            throw new NotSupportedException();
        }
    }
}
