/*
 * Filters EmployeePensionYTDEntity rows by employee and by pension scheme, reading both from the
 * UID cast to EmployeePensionYTDIdentifier. Each method adds one predicate and returns the same
 * instance, so calling both narrows the result to one employee's rows for one scheme.
 */
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeePensionYTDEntitySpecification : CompositeSpecification<EmployeePensionYTDEntity>
    {
        public EmployeePensionYTDEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            return WithEmployeeReference(employeeUid.Reference);
        }

        public EmployeePensionYTDEntitySpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(m => ((EmployeePensionYTDIdentifier)m.UID).EmployeeReference == employeeReference, nameof(WithEmployeeReference), employeeReference);
            return this;
        }

        public EmployeePensionYTDEntitySpecification WithEmployeeSchemeReference(EmployeePensionIdentifier schemeUid)
        {
            // Only SchemeReference is taken from the pension identifier; its other fields are
            // ignored.
            AndExpression(m => ((EmployeePensionYTDIdentifier)m.UID).SchemeReference == schemeUid.SchemeReference, nameof(WithEmployeeSchemeReference), schemeUid);
            return this;
        }
    }
}
