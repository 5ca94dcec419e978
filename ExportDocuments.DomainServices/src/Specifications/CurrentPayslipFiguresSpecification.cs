/*
 * Narrows a query over employee pay values to a given set of employees, matched on the Reference
 * held in each record's UID.
 */
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
    public class CurrentPayslipFiguresSpecification
      : CompositeSpecification<EmployeePayValuesEntity>
    {
        public CurrentPayslipFiguresSpecification WithEmployeeReferences(int[] employees)
        {
            AndExpression(arg => employees.Contains(((EmployeeIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employees);
            return this;
        }
    }
}
