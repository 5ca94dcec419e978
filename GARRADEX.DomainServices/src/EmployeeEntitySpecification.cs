using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    /// <summary>
    /// Filter over stored employee records. Each With call adds another AND condition and returns
    /// the same instance for chaining.
    /// </summary>
    public class EmployeeEntitySpecification : CompositeSpecification<EmployeeEntity>
    {
        public EmployeeEntitySpecification WithEmployeeReference(int employeeReference)
        {
            AndExpression(arg => ((EmployeeIdentifier)arg.UID).Reference == employeeReference, "WithEmployeeReference", employeeReference);
            return this;
        }

        public EmployeeEntitySpecification WithEmployeeReferences(int[] employeeReferences)
        {
            AndExpression(arg => employeeReferences.Contains(((EmployeeIdentifier)arg.UID).Reference), "WithEmployeeReferences", employeeReferences);
            return this;
        }

        public EmployeeEntitySpecification ExcludeAnnuallyPaidEmployees()
        {
            // exclude annually paid employee
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
        }
    }
}
