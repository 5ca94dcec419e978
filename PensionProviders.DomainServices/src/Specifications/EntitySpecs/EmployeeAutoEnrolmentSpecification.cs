/*
 * Filters auto-enrolment entities by the employee reference inside their identifier, cast to
 * EmployeeAutoEnrolmentIdentifier. The list method and the single-value method can be chained, and
 * each call ANDs a further condition.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using System.Collections.Generic;

namespace PensionProviders.DomainServices.Specifications.EntitySpecs
{
    public class EmployeeAutoEnrolmentSpecification : SDK.DomainServices.CompositeSpecification<SDK.DomainServices.EmployeeAutoEnrolmentEntity>
    {

        public EmployeeAutoEnrolmentSpecification WithEmployeeRefs(ICollection<int> employeeRefs)
        {
            // An empty collection matches no entity.
            AndExpression(e => employeeRefs.Contains(((EmployeeAutoEnrolmentIdentifier)e.UID).EmployeeReference), "WithEmployeeRefs", employeeRefs);
            return this;
        }
        public EmployeeAutoEnrolmentSpecification WithEmployeeRef(int employeeRef)
        {
            AndExpression(e => ((EmployeeAutoEnrolmentIdentifier)e.UID).EmployeeReference == employeeRef, "WithEmployeeRef", employeeRef);
            return this;
        }
    }
}
