/*
 * Filters stored pension memberships by employee, by scheme and by leaving date, reading employee
 * and scheme from the composite EmployeePensionIdentifier. The overloads that take an identifier
 * unwrap it to the int forms. Each call adds its condition through AndExpression and returns the
 * same instance. Chaining WithEmployeeReference and WithPensionScheme therefore narrows the result
 * to one employee in one scheme.
 */
using System;
using System.Linq.Expressions;

using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Reporting.DomainServices.Specifications
{
    public class EmployeePensionEntitySpecification : CompositeSpecification<EmployeePensionEntity>
    {
        public EmployeePensionEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
        {
            return this.WithEmployeeReference(employee.Reference);
        }
        public EmployeePensionEntitySpecification WithEmployeeReference(int employee)
        {
            this.AndExpression((arg) => ((EmployeePensionIdentifier)arg.UID).EmployeeReference == employee, "WithEmployeeReference", employee);
            return this;
        }
        public EmployeePensionEntitySpecification WithPensionScheme(PensionSchemeIdentifier pension)
        {
            return this.WithPensionScheme(pension.PensionReference);
        }
        public EmployeePensionEntitySpecification WithPensionScheme(int pension)
        {
            this.AndExpression((arg) => ((EmployeePensionIdentifier)arg.UID).SchemeReference == pension, "WithPensionScheme", pension);
            return this;
        }
        /// <summary>
        /// Uses lifted nullable equality: passing null matches rows whose LeftScheme is null, and a
        /// date matches only that exact DateTime, time of day included.
        /// </summary>
        public EmployeePensionEntitySpecification WithLeftScheme(DateTime? leftScheme)
        {
            this.AndExpression((arg) => arg.LeftScheme == leftScheme, "WithLeftScheme", leftScheme);
            return this;
        }
    }
}
