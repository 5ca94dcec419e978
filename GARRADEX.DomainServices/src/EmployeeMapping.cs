using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using EmployeeEntity = SDK.DomainServices.EmployeeEntity;
using EmployeeIdentifier = SDK.DomainServices.EmployeeIdentifier;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Projects stored employee records into working Employee objects; only LastCalculatedDate is
    /// written back.
    /// </summary>
    public class EmployeeMapping : BaseProjectionMapping<EmployeeEntity, Employee>
    {
        /// <summary>
        /// Maps domain entity without pensions ties to Payroll Hours
        /// </summary>
		public override Expression<Func<EmployeeEntity, Employee>> ToProjection(IState state)
		{
            // This is an expression tree, so every member set here must be translatable by
            // whatever query provider consumes it.
            return domainEntity =>
                new Employee(state)
                    {
                        UID = domainEntity.UID,
                        Parent = domainEntity.Parent,
                        Surname = domainEntity.Surname,
                        Forename = domainEntity.Forename,
                        Reference = ((EmployeeIdentifier)domainEntity.UID).Reference,
                        EmploymentType = FilterEmploymentType(domainEntity.EmploymentType),
                        PaymentPeriod = domainEntity.PaymentPeriod,
                        LastCalculatedDate = domainEntity.LastCalculatedDate
                    };
		}

        /// <summary>
        /// Only LastCalculatedDate flows back; names, type and period edited on the projection are
        /// never saved.
        /// </summary>
        public override void FromProjection(Employee projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.LastCalculatedDate = projectedEntity.LastCalculatedDate;
        }

        /// <summary>
        /// Any employment type other than full time or part time becomes NotSpecified, so callers
        /// see only those three values (the employee service seeds the scheme's employment type
        /// from the first two).
        /// </summary>
        private EmploymentStatusType FilterEmploymentType(EmploymentStatusType employmentType)
        {
            if (employmentType == EmploymentStatusType.FullTime || employmentType == EmploymentStatusType.PartTime)
                return employmentType;
            return EmploymentStatusType.NotSpecified;
        }
    }
}
