/*
 * Builds a query filter over stored employee pension rows by chaining calls. Each method ANDs one
 * condition onto the composite specification under a label plus its argument, then returns the
 * same instance, so calls combine, as WithActivePension(EmployeeIdentifier) does. Filters on
 * employee or scheme cast the row's UID to EmployeePensionIdentifier and compare its parts.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class EmployeePensionEntitySpecification : CompositeSpecification<EmployeePensionEntity>
    {

        public EmployeePensionEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            // Matches on the employee reference held inside the row's UID.
            AndExpression(m => ((EmployeePensionIdentifier)m.UID).EmployeeReference == employeeUid.Reference, "WithEmployeeReference", employeeUid);
            return this;
        }

        public EmployeePensionEntitySpecification WithEmployeeReferences(ICollection<int> employeeReferences)
        {
            // Tests membership in the captured collection; an empty collection matches no rows.
            AndExpression(arg => employeeReferences.Contains(((EmployeePensionIdentifier)arg.UID).EmployeeReference), "WithEmployeeReferences", employeeReferences);
            return this;
        }
        public EmployeePensionEntitySpecification WithPensionScheme(PensionSchemeIdentifier pensionSchemeUid)
        {
            AndExpression(m => ((EmployeePensionIdentifier)m.UID).SchemeReference == pensionSchemeUid.PensionReference, "WithPensionScheme", pensionSchemeUid);
            return this;
        }

        public EmployeePensionEntitySpecification WithLeftScheme(DateTime? leftScheme)
        {
            AndExpression(arg => arg.LeftScheme == leftScheme, "WithLeftScheme", leftScheme);
            return this;
        }
        
        public EmployeePensionEntitySpecification WithCompanyPensionReference(int reference)
        {
            // Compares the scheme part of the UID with a raw integer reference instead of an
            // identifier object, under the same label as WithPensionScheme.
            AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).SchemeReference == reference, "WithPensionScheme", reference);
            return this;
        }

        public EmployeePensionEntitySpecification WithActivePension(EmployeeIdentifier employee)
        {
            // Active here means no leaving date at all, whatever the process date.
            return WithEmployeeReference(employee)
                .WithLeftScheme(null);
        }

        public EmployeePensionEntitySpecification WithActivePension(DateTime processDate)
        {
            // A row with a leaving date equal to processDate fails this test, because the
            // comparison is strictly greater.
            AndExpression(m =>  ((m.LeftScheme == null) || (m.LeftScheme.Value > processDate))
                        , "WithActivePension", processDate);
            return this;
        }

        public EmployeePensionEntitySpecification ExcludeAnnuallyPaidEmployees()
        {
            // Keeps only rows whose payment period is anything other than Annually.
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
        }
    }

}
