/*
 * Chainable filter over stored pay values records. Each method adds an AND condition and returns
 * the same instance, so every call narrows the result.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class EmployeePayValuesEntitySpecification : CompositeSpecification<EmployeePayValuesEntity>
    {
        /// <summary>
        /// Delegates to the int overload with the identifier's Reference.
        /// </summary>
        public EmployeePayValuesEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
        {
            WithEmployeeReference(employeeUid.Reference);
            return this;
        }

        public EmployeePayValuesEntitySpecification WithEmployeeReference(int reference)
        {
            AndExpression(arg => ((EmployeePayValuesIdentifier)arg.UID).Reference == reference, "WithEmployeeReference", reference);
			return this;
        }

        public EmployeePayValuesEntitySpecification WithProcessDate(DateTime processDate)
        {
            // Records with no process date never match. The comparison is exact DateTime equality,
            // so a value with a time part only matches the same time.
            AndExpression(arg => arg.ProcessDate.HasValue && arg.ProcessDate.Value == processDate, "WithProcessDate", processDate);
			return this;
        }

        public EmployeePayValuesEntitySpecification ExcludeAnnuallyPaidEmployees()
        {
            // exclude annually paid employee
            AndExpression(e => e.PaymentPeriod != EmployeePaymentPeriod.Annually, "ExcludeAnnuallyPaidEmployees", null);
            return this;
        }
    }
}
