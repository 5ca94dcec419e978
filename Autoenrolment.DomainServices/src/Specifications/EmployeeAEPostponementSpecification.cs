/*
 * Builds filters over EmployeePostponement rows. Each public method adds one predicate through
 * AndExpression, with its name and arguments, and returns the same instance so calls chain. The
 * employee reference and postponement start are read from the UID cast to
 * EmployeeAEPostponementIdentifier, while type and expiry come from the row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeAEPostponementSpecification : CompositeSpecification<EmployeePostponement>
    {
        public EmployeeAEPostponementSpecification WithEmployeeReference(EmployeeIdentifier employee)
        {
            return WithEmployeeReference(employee.Reference);
        }

        public EmployeeAEPostponementSpecification WithEmployeeReference(int employee)
        {
            AndExpression(arg => ((EmployeeAEPostponementIdentifier)arg.UID).Reference == employee, nameof(WithEmployeeReference), employee);

            return this;
        }
        public EmployeeAEPostponementSpecification WithEmployeeReference(List<int> employees)
        {
            // An empty list matches nothing. The lambda holds the list itself, so changes made to
            // it before evaluation are seen.
            AndExpression(arg => employees.Contains(((EmployeeAEPostponementIdentifier)arg.UID).Reference), nameof(WithEmployeeReference), employees);
            return this;
        }

        public EmployeeAEPostponementSpecification WithPostponementType(AEPostponementType? postponementType)
        {
            // Both sides are compared as int?, so a null argument matches only a row whose type is
            // also null.
            AndExpression(arg => (int?)arg.PostponementType == (int?)postponementType, nameof(WithPostponementType), postponementType);
            
            return this;
        }
        
        public EmployeeAEPostponementSpecification WithPostponementStart(DateTime? start)
        {
            AndExpression(arg => ((EmployeeAEPostponementIdentifier)arg.UID).PostponementStart == start, nameof(WithPostponementStart),start);
            return this;
        }

        public EmployeeAEPostponementSpecification WithExpiryAfter(DateTime? expiringAfter)
        {
            // A null date adds no condition. Otherwise the expiry must be strictly later, and a
            // row with no expiry fails the lifted comparison.
            if (expiringAfter != null)
            {
                AndExpression(arg => arg.PostponementExpiry > expiringAfter, nameof(WithExpiryAfter), expiringAfter);
            }
            return this;
        }


        public EmployeeAEPostponementSpecification WithinPostponementPeriod()
        {
            // Reads the local clock and strips the time, so today at midnight is passed on.
            var today = DateTime.Now.Date;
            return WithinPostponementPeriod(today);
        }

        private EmployeeAEPostponementSpecification WithinPostponementPeriod(DateTime date)
        {
            // The start must be on or before the date and the expiry on or after it, both ends
            // inclusive; a null expiry counts as open-ended.
            AndExpression(
                arg =>
                    ((EmployeeAEPostponementIdentifier)arg.UID).PostponementStart <= date &&
                    (arg.PostponementExpiry == null || date <= arg.PostponementExpiry), nameof(WithinPostponementPeriod), date);
            return this;
        }
        public EmployeeAEPostponementSpecification WithPostponementInDateRange(DateTime startOfPeriod, DateTime endOfPeriod)
        {
            // Both bounds are inclusive, and rows without an expiry are excluded.
            AndExpression(
                arg =>
                    arg.PostponementExpiry != null && arg.PostponementExpiry.Value >= startOfPeriod &&
                    arg.PostponementExpiry.Value <= endOfPeriod, nameof(WithPostponementInDateRange), new object[] { startOfPeriod, endOfPeriod });
            return this;
        }
    }
}
