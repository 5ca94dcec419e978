/*
 * Builds filters over employee postponement entities by employee, postponement type, start date
 * and expiry. Each method adds a predicate through the inherited AndExpression and returns the
 * same instance, so callers chain the conditions they need. Employee reference and start date are
 * read from the entity's UID after casting it to EmployeeAEPostponementIdentifier, while type and
 * expiry come from the entity itself. Only WithExpiryAfter skips its condition when given null;
 * the other nullable filters still add a comparison.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeAEPostponementEntitySpecification : CompositeSpecification<EmployeeAEPostponementEntity>
    {
        public EmployeeAEPostponementEntitySpecification WithEmployeeReference (EmployeeIdentifier employee)
        {
            return WithEmployeeReference( employee.Reference );
        }

        public EmployeeAEPostponementEntitySpecification WithEmployeeReference (int employee)
        {
            AndExpression( arg => ((EmployeeAEPostponementIdentifier)arg.UID).Reference == employee, "WithEmployeeReference", employee );
            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithEmployeeReference (List<int> employees)
        {
            // Matches any entity whose employee reference appears in the list.
            AndExpression( arg => employees.Contains (((EmployeeAEPostponementIdentifier)arg.UID).Reference), "WithEmployeeReference", employees );
            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithPostponementType (AEPostponementType? postponementType)
        {
            // A null postponementType is not skipped: it still adds a comparison against null.
            AndExpression( arg => (int?)arg.PostponementType == (int?)postponementType, "WithPostponementType", postponementType );
            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithPostponementStart (DateTime? start)
        {
          // As with the type filter, a null start adds an equality test rather than being ignored.
          AndExpression( arg => ((EmployeeAEPostponementIdentifier)arg.UID).PostponementStart == start, "WithPostponementStart", start );
            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithExpiryAfter(DateTime? expiringAfter)
        {
            // With no value the call adds nothing; otherwise the expiry must be strictly later
            // than the given moment.
            if(expiringAfter.HasValue)
                AndExpression(arg => arg.PostponementExpiry > expiringAfter, "WithExpiryAfter", expiringAfter);

            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithinPostponementPeriod ()
        {
            // Takes today's local date with the time dropped, evaluated once when this method is
            // called, and passes it to the private overload.
            var date = DateTime.Now.Date;
            return WithinPostponementPeriod( date );
        }

        EmployeeAEPostponementEntitySpecification WithinPostponementPeriod (DateTime date)
        {
            // Start is inclusive and a null expiry means open-ended; for example a postponement
            // with no expiry that started before the date matches, and one expiring on the date
            // itself still matches.
            AndExpression( arg => ((EmployeeAEPostponementIdentifier)arg.UID).PostponementStart <= date &&
                                  ( arg.PostponementExpiry == null || date <= arg.PostponementExpiry ), "WithinPostponementPeriod", date );
            return this;
        }

        public EmployeeAEPostponementEntitySpecification WithPostponementInDateRange (DateTime startOfPeriod, DateTime endOfPeriod)
        {
            // Tests only the expiry, not the start: entities with no expiry are excluded and both
            // range ends are inclusive.
            AndExpression( arg => arg.PostponementExpiry != null && arg.PostponementExpiry.Value >= startOfPeriod && arg.PostponementExpiry.Value <= endOfPeriod, "WithPostponementInDateRange", new [] { startOfPeriod, endOfPeriod } );
            return this;
        }
    }
}
