/*
 * Projection of an employee pension's year-to-date employee and employer contribution totals, read
 * and saved through EmployeePensionYTDMapping.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class EmployeePensionYTD : BaseProjectedDomainEntity<EmployeePensionYTDIdentifier>
    {
        public EmployeePensionYTD(IState state)
            : base(state)
        {
        }

        public override Type EntityType => typeof(EmployeePensionYTDEntity);

        /// <summary>
        /// Nullable, so a missing total stays distinct from a total of 0.
        /// </summary>
        public double? EmployeeContributionToDate { get; set; }

        public double? EmployerContributionToDate { get; set; }

        /// <summary>
        /// Copies both totals, null included, into a new instance that shares the same State.
        /// GetHashCode hashes the same two values.
        /// </summary>
        public override object Clone()
        {
            return new EmployeePensionYTD(State)
            {
                EmployeeContributionToDate = EmployeeContributionToDate,
                EmployerContributionToDate = EmployerContributionToDate
            };
        }

        public override int GetHashCode()
        {
            var hash = 37;
            Hash(ref hash, EmployeeContributionToDate);
            Hash(ref hash, EmployerContributionToDate);
            return hash;
        }
    }
}
