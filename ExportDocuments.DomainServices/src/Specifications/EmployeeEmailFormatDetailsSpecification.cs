/*
 * Filters employee entities to a set of employee references, reading Reference from each UID after
 * casting it to EmployeeIdentifier.
 */
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
    public class EmployeeEmailFormatDetailsSpecification
      : CompositeSpecification<EmployeeEntity>
    {
        public EmployeeEmailFormatDetailsSpecification WithEmployeeReferences(int[] employees)
        {
            AndExpression(arg => employees.Contains(((EmployeeIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employees);
            return this;
        }
    }
}
