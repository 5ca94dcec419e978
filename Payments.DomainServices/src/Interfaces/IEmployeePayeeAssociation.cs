/*
 * Adds an employee reference and NI number to a payee association.
 */
using SDK.CrossCutting;

namespace Payments.DomainServices.Interfaces
{
    public interface IEmployeePayeeAssociation : IPayeeAssociation
    {
        int Ref { get; set; }

        string NINumber { get; set; }
    }
}
