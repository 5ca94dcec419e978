/*
 * Filters EmployeeDocumentHostingEntity rows to a set of employee references and returns the same
 * specification so further calls can be chained.
 */
using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;
using ImportTimesheets.DomainServices;

namespace ImportTimesheets.DomainServices.Specifications
{
    public class EmployeeDocumentHostingEntitySpecification : CompositeSpecification<EmployeeDocumentHostingEntity>
    {
        [CheckedForSdkCompatibility(SdkCompatibility.V2)]
        public EmployeeDocumentHostingEntitySpecification WithEmployeeReferences(int[] employees)
        {
            // Casts UID to EmployeeDocumentHostingIdentifier to reach Reference. The lambda
            // captures the employees array itself, not a copy of it.
            this.AndExpression(arg => employees.Contains(((EmployeeDocumentHostingIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);
            return this;
        }
    }
}
