/*
 * Filters EmployeePaymentEntity rows by employee reference and by excluding the "Global" status.
 * Each method returns this so calls can be chained.
 */
using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using ImportTimesheets.DomainServices;
using SDK.DomainServices.Interfaces;

namespace ImportTimesheets.DomainServices.Specifications
{
    public class EmployeePaymentSpecification : CompositeSpecification<EmployeePaymentEntity>
    {
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeePaymentSpecification WithEmployeeReferences(Int32[] employees)
        {
            // Reference is read from UID after casting it to EmployeePaymentIdentifier.
            this.AndExpression(arg => employees.Contains(((EmployeePaymentIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);
            return this;
        }

        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeePaymentSpecification WithoutGlobal()
        {
            // Removes rows whose Status equals the literal "Global"; every other Status value
            // passes.
            this.AndExpression(arg => arg.Status != "Global", "WithoutGlobal", null);
            return this;
        }
    }
}
