/*
 * Restricts employee document hosting records to the listed employees by the Reference in each
 * UID; an empty array matches no record, and the method returns itself so calls chain.
 */
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
    public class EmployeeDocumentHostingEntitySpecification
      : CompositeSpecification<EmployeeDocumentHostingEntity>
    {
        public EmployeeDocumentHostingEntitySpecification WithEmployeeReferences(int[] employees)
        {
            AndExpression(arg => employees.Contains(((EmployeeDocumentHostingIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employees);
            return this;
        }
    }
}
