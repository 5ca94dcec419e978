/*
 * Narrows a query over current online payslip views to given employees, matching each record's own
 * Reference field rather than an identifier inside UID.
 */
using SDK.DomainServices;
using System;
using System.Linq;

namespace ExportDocuments.DomainServices.Specifications
{
    public class CurrentPayslipsSpecification
      : CompositeSpecification<ViewOnlinepayslipsEntity>
    {
        public CurrentPayslipsSpecification WithEmployeeReferences(int[] employeeReferences)
        {
            AndExpression(arg => employeeReferences.Contains(arg.Reference), nameof(WithEmployeeReferences), employeeReferences);
            return this;
        }
    }
}
