/*
 * Builds filters over employee auto-enrolment entities, starting from a base condition that leaves
 * out annually paid employees. Further methods each add a predicate through AndExpression and
 * return the same instance, so calls chain; most read their fields from the UID cast to
 * EmployeeAutoEnrolmentIdentifier, while the completed-date filter reads the entity itself.
 * Several filters skip themselves on null input, so optional criteria can be passed straight
 * through.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DataProvision;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeAutoEnrolmentEntitySpecification : CompositeSpecification<EmployeeAutoEnrolmentEntity>
    {
        public EmployeeAutoEnrolmentEntitySpecification ()
        {
            // Every new instance carries this exclusion, and no method shown here removes it.
            AndExpression( arg => arg.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
        }

        public EmployeeAutoEnrolmentEntitySpecification WithAllDataExact (EmployeeIdentifier employee, PensionSchemeIdentifier pensionScheme, DateTime earliestQueryDate, EmployeeAutoEnrolmentType enrolmentType)
        {
            // Combines the exact-match filters; employee is dereferenced and must not be null, a
            // null pensionScheme adds no scheme condition, and since enrolmentType is never null
            // here its filter is always added.
            return WithEmployeeReference( employee )
                .WithPensionScheme( pensionScheme )
                .WithEarliestLoggedQuery( earliestQueryDate )
                .WithAutoEnrolmentType( enrolmentType );
        }

        public EmployeeAutoEnrolmentEntitySpecification WithEmployeeReference (EmployeeIdentifier employee)
        {
            return WithEmployeeReference( employee.Reference );
        }

        public EmployeeAutoEnrolmentEntitySpecification WithEmployeeReference (List<int> employees)
        {
            // Matches any entity whose employee reference is in the list.
            AndExpression( arg => employees.Contains( ((EmployeeAutoEnrolmentIdentifier)arg.UID).EmployeeReference ), "WithEmployeeReference", employees );
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithEmployeeReference (int employeeReference)
        {
            AndExpression( arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).EmployeeReference == employeeReference, "WithEmployeeReference", employeeReference );
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithAutoEnrolmentType (EmployeeAutoEnrolmentType? enrolmentType)
        {
            if ( enrolmentType.HasValue )
            {
                // The enum values are compared as ints; a null type adds no condition.
                AndExpression( arg => (int)((EmployeeAutoEnrolmentIdentifier)arg.UID).EnrolmentType == (int)enrolmentType.Value, "WithAutoEnrolmentType", enrolmentType );


            }
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification ExceptingAutoEnrolmentType (EmployeeAutoEnrolmentType? enrolmentType)
        {
            if (enrolmentType.HasValue)
            {
                // Complement of WithAutoEnrolmentType: excludes the given type, and a null type
                // adds nothing.
                AndExpression(arg => (int)((EmployeeAutoEnrolmentIdentifier)arg.UID).EnrolmentType != (int)enrolmentType.Value, "ExceptingAutoEnrolmentType", enrolmentType);


            }
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithPensionScheme (PensionSchemeIdentifier pensionScheme)
        {
            if ( pensionScheme != null )
            {
                // Compares the UID's PensionScheme with the identifier's PensionReference; only
                // added when pensionScheme is not null.
                AndExpression( arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).PensionScheme == pensionScheme.PensionReference, "WithPensionScheme", pensionScheme );
            }
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithEarliestLoggedQuery (DateTime earliestQueryDate )
        {
            // Inclusive lower bound on DateLogged; pairing it with WithLatestLoggedQuery gives an
            // inclusive range.
            AndExpression( arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).DateLogged >= earliestQueryDate, "WithEarliestLoggedQuery", earliestQueryDate );
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithLatestLoggedQuery (DateTime latestQueryDate)
        {
            // Inclusive upper bound on the same DateLogged field.
            AndExpression( arg => ((EmployeeAutoEnrolmentIdentifier)arg.UID).DateLogged <= latestQueryDate, "WithLatestLoggedQuery", latestQueryDate );
            return this;
        }

        public EmployeeAutoEnrolmentEntitySpecification WithEarliestCompletedQuery (DateTime earliestQueryDate)
        {
            // Uses the entity's DateCompleted, not the logged date in the UID.
            AndExpression(arg => arg.DateCompleted >= earliestQueryDate, "WithEarliestCompletedQuery", earliestQueryDate);
            return this;
        }
    }
}
