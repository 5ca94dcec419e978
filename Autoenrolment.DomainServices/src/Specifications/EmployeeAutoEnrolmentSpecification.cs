/*
 * Builds filters over EmployeeAE rows from fields of the UID cast to
 * EmployeeAutoEnrolmentIdentifier: employee, pension scheme, enrolment type and date logged. Each
 * method adds one predicate through AndExpression and returns the same instance, so conditions
 * combine by chaining; WithAllDataExact chains four of them. Several methods skip their condition
 * when given null, which widens the result rather than emptying it.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeAutoEnrolmentSpecification : CompositeSpecification<EmployeeAE>
    {
        public EmployeeAutoEnrolmentSpecification WithAllDataExact(EmployeeIdentifier employee, PensionSchemeIdentifier pensionScheme, DateTime earliestQueryDate, EmployeeAutoEnrolmentType enrolmentType)
        {
            // The employee must be non-null because its Reference is read at once. A null scheme
            // drops the scheme filter altogether.
            return WithEmployeeReference(employee).WithPensionScheme(pensionScheme).WithEarliestQuery(earliestQueryDate).WithAutoEnrolmentType(enrolmentType);
        }

        public EmployeeAutoEnrolmentSpecification WithEmployeeReference(EmployeeIdentifier employee)
        {
            return WithEmployeeReference(employee.Reference);
        }

        public EmployeeAutoEnrolmentSpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).EmployeeReference == (int)employeeReference, nameof(WithEmployeeReference), employeeReference);
            return this;
        }

        public EmployeeAutoEnrolmentSpecification WithAutoEnrolmentType(EmployeeAutoEnrolmentType? enrolmentType)
        {
            if (enrolmentType != null)
            {
                // Enum values are compared as ints, and a null type adds no condition.
                AndExpression(arg => (int)((EmployeeAutoEnrolmentIdentifier)arg.UID).EnrolmentType == (int)enrolmentType.Value,
                    nameof(WithAutoEnrolmentType), enrolmentType);
            }
            return this;
        }
        public EmployeeAutoEnrolmentSpecification ExceptingAutoEnrolmentType(EmployeeAutoEnrolmentType? enrolmentType)
        {
            if (enrolmentType != null)
            {
                // Excludes one type; with null, nothing is excluded.
                AndExpression(arg => (int)((EmployeeAutoEnrolmentIdentifier)arg.UID).EnrolmentType != (int)enrolmentType.Value,
                    nameof(ExceptingAutoEnrolmentType), enrolmentType);
            }
            return this;
        }


        public EmployeeAutoEnrolmentSpecification WithPensionScheme(PensionSchemeIdentifier pensionScheme)
        {
            if (pensionScheme != null)
            {
                // Both sides are cast to int, so only the numeric scheme reference is compared.
                AndExpression(
                    arg =>
                        (int)((EmployeeAutoEnrolmentIdentifier)arg.UID).PensionScheme ==
                        (int)pensionScheme.PensionReference, nameof(WithPensionScheme), pensionScheme);
            }
            return this;
        }

        /// <summary>
        /// Returns all occurrences on or after the date specified.
        /// </summary>
        public EmployeeAutoEnrolmentSpecification WithEarliestQuery(DateTime earliestQueryDate)
        {
            // Combine this with WithLatestQuery for an inclusive range. The comparison uses the
            // full DateTime, time of day included.
            AndExpression(arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).DateLogged >= earliestQueryDate, nameof(WithEarliestQuery), earliestQueryDate);
            return this;
        }

        /// <summary>
        /// Returns all occurrences on or before the date specified
        /// </summary>
        public EmployeeAutoEnrolmentSpecification WithLatestQuery(DateTime latestQueryDate)
        {
            AndExpression(arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).DateLogged <= latestQueryDate, nameof(WithLatestQuery), latestQueryDate);
            return this;
        }

        /// <summary>
        /// Returns all employees that have opted out in the previous 12 months
        /// </summary>
        public EmployeeAutoEnrolmentSpecification WithOptOutInPrevious12months()
        {
            // Filters on DateLogged alone. The cutoff, local midnight today less one year, is part
            // of the expression rather than a captured value, and null is passed as its argument.
            AndExpression(arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).DateLogged >= DateTime.Now.Date.AddYears(-1), nameof(WithOptOutInPrevious12months), null);
            return this;
        }
    }
}
