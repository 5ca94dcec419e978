/*
 * Filters EmployeeCumulative rows to one employee by matching the reference on the UID cast to
 * EmployeeCumulativeIdentifier, and returns the same instance so calls can chain.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class EmployeeCumulativeSpecification : CompositeSpecification<EmployeeCumulative>
    {
        public EmployeeCumulativeSpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            AndExpression(m => ((EmployeeCumulativeIdentifier)m.UID).Reference == employeeUid.Reference, nameof(WithEmployeeReference), employeeUid);
            return this;
        }
    }
}
