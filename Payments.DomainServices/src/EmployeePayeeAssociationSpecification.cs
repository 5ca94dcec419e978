using SDK.DomainServices;

namespace Payments.DomainServices
{
    /// <summary>
    /// Specification for querying for an EmployeeEntity based upon whether it's existing within the employee payee mappings within SP correctly.
    /// </summary>
    public class EmployeePayeeAssociationSpecification : CompositeSpecification<EmployeeEntity>
    {
        public EmployeePayeeAssociationSpecification HavingEmployeePayeeAssociation(PaymentsCreditorIdentifier id)
        {
            // Matches employees whose SagePaymentsPayeeID equals the payee identifier's UUID; id
            // must not be null.
            AndExpression(m => m.SagePaymentsPayeeID == id.UUID, nameof(HavingEmployeePayeeAssociation), id.UUID);
            return this;
        }

        public EmployeePayeeAssociationSpecification HavingSagePaymentsPayeeID(string sagePaymentsPayeeID)
        {
            // Same match by a raw ID string. A null argument matches only employees without an ID,
            // under the query provider's null rules.
            AndExpression(m => m.SagePaymentsPayeeID == sagePaymentsPayeeID, nameof(HavingSagePaymentsPayeeID), sagePaymentsPayeeID);
            return this;
        }
    }
}
