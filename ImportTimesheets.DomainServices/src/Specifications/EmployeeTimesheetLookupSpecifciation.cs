/*
 * Filters EmployeeTimesheetLookupEntity rows to the given employee references.
 */
using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.CrossCutting.Attributes;
using SDK.DomainServices;

namespace ImportTimesheets.DomainServices.Specifications
{
    public class EmployeeTimesheetLookupSpecifciation : CompositeSpecification<EmployeeTimesheetLookupEntity>
    {
        [CheckedForSdkCompatibility(SdkCompatibility.V1)]
        public EmployeeTimesheetLookupSpecifciation WithEmployeeReferences(Int32[] employees)
        {
            // The null test runs first, so rows with no EmployeeReference are dropped before the
            // Int32 cast could fail on them.
            this.AndExpression(arg => arg.EmployeeReference != null && employees.Contains((Int32)arg.EmployeeReference), "WithEmployeeReferences", employees);
            return this;
        }

    }
}
