/*
 * Maps stored employee report selection entities to EmployeeSelection projections built with the
 * caller's IState.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class EmployeeReportSelectionMapping : BaseProjectionMapping<EmployeeReportSelectionEntity, EmployeeSelection>
    {
        public override Expression<Func<EmployeeReportSelectionEntity, EmployeeSelection>> ToProjection(IState state)
        {
            // Only UID and Parent are copied, so a selection projection carries just those two
            // values from the entity.
            return domainEntity => new EmployeeSelection(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
            };
        }

        public override void FromProjection(EmployeeSelection projectedEntity, ref EmployeeReportSelectionEntity domainEntity)
        {
        }
    }
}
