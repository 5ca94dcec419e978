/*
 * Exposes historical pension figures for online payslips as read-only projections. ToProjection
 * copies each amount with the caller's IState attached, and FromProjection refuses writes.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewOnlinepayslipsHistoricalPensionDataProjectionMapping : BaseProjectionMapping<ViewOnlinepayslipsHistoricalPensionDataEntity, ViewOnlinepayslipsHistoricalPensionDataProjection>
    {
        /// <summary>
        /// The lambda is kept as an expression so it can be composed into a query, and the state
        /// passed here ends up on every projection it creates.
        /// </summary>
        public override Expression<Func<ViewOnlinepayslipsHistoricalPensionDataEntity, ViewOnlinepayslipsHistoricalPensionDataProjection>> ToProjection(IState state)
        {
            // PerPeriod and TD amounts are copied side by side. The TD values are not summed from
            // the per-period ones here, so any disagreement between them in the source is kept.
            return domainEntity =>
                new ViewOnlinepayslipsHistoricalPensionDataProjection(state) {
                    UID = domainEntity.UID,
                    PensionIncPerPeriod = domainEntity.PensionIncPerPeriod,
                    EmployerPensionPerPeriod = domainEntity.EmployerPensionPerPeriod,
                    EmployeePensionAPCPerPeriod = domainEntity.EmployeePensionAPCPerPeriod,
                    EmployerPensionAPCPerPeriod = domainEntity.EmployerPensionAPCPerPeriod,
                    EmployerPensionTD = domainEntity.EmployerPensionTD,
                    EmployeePensionTD = domainEntity.EmployeePensionTD,
                    EmployerAPCTD = domainEntity.EmployerAPCTD,
                    EmployeeAPCTD = domainEntity.EmployeeAPCTD,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewOnlinepayslipsHistoricalPensionDataProjection projectedEntity, ref ViewOnlinepayslipsHistoricalPensionDataEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
