/*
 * Maps the two year-to-date contribution totals between the stored entity and EmployeePensionYTD
 * in both directions.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class EmployeePensionYTDMapping : BaseProjectionMapping<EmployeePensionYTDEntity, EmployeePensionYTD>
    {
        public override Expression<Func<EmployeePensionYTDEntity, EmployeePensionYTD>> ToProjection(IState state)
        {
            // Totals pass through as nullable values, so null stays null in the projection.
            return domainEntity => new EmployeePensionYTD(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                EmployeeContributionToDate = domainEntity.EmployeeContributionToDate,
                EmployerContributionToDate = domainEntity.EmployerContributionToDate
            };
        }

        /// <summary>
        /// Writes only the two totals onto the existing entity; UID and Parent stay as they were. A
        /// null total in the projection overwrites the stored value with null.
        /// </summary>
        public override void FromProjection(EmployeePensionYTD projectedEntity, ref EmployeePensionYTDEntity domainEntity)
        {
            domainEntity.EmployeeContributionToDate = projectedEntity.EmployeeContributionToDate;
            domainEntity.EmployerContributionToDate = projectedEntity.EmployerContributionToDate;
        }
    }
}
