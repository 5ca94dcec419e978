namespace GARRADEX.DomainServices
{
    using System.Linq;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Filter over stored GARRADEX pension info records. Each With call adds another AND condition and
    /// returns the same instance for chaining.
    /// </summary>
    public class EmployeeGARRADEXDataEntitySpecification : CompositeSpecification<EmployeeGARRADEXPensionInfoEntity>
    {
        /// <summary>
        /// Every instance starts with this condition, so annually paid employees are excluded even
        /// if ExcludeAnnuallyPaidEmployees is never called.
        /// </summary>
        public EmployeeGARRADEXDataEntitySpecification()
        {
            // exclude annually paid employee
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
        }

        public EmployeeGARRADEXDataEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            AndExpression(arg => ((EmployeeGARRADEXPensionInfoIdentifier)arg.UID).Reference == employeeUid.Reference, "WithEmployeeReference", employeeUid.Reference);
			return this;
        }

        public EmployeeGARRADEXDataEntitySpecification WithEmployeeReferences(int[] employeeReferences)
        {
            // The expression captures the array. An empty array matches no record.
            AndExpression(arg => employeeReferences.Contains(((EmployeeGARRADEXPensionInfoIdentifier)arg.UID).Reference), "WithEmployeeReferences", employeeReferences);
            return this;
        }

        public EmployeeGARRADEXDataEntitySpecification ExcludeAnnuallyPaidEmployees()
            {
            // exclude annually paid employee
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
            }

    }
}
