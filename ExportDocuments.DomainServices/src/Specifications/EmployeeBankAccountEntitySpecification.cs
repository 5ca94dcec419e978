/*
 * Restricts employee bank account records to the listed employees; each record's UID is cast to
 * its bank account identifier to read the Reference.
 */
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
    public class EmployeeBankAccountEntitySpecification
      : CompositeSpecification<EmployeeBankAccountEntity>
    {
        public EmployeeBankAccountEntitySpecification WithEmployeeReferences(int[] employees)
        {
            AndExpression(arg => employees.Contains(((EmployeeBankAccountIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employees);
            return this;
        }
    }
}
