using SDK.CrossCutting;

namespace Payments.DomainServices.Interfaces
{
    /// <summary>
    /// Defines an association between a Payee (either an EmployeePayee or CompanyPayee)
    /// and the payments payee object created at that time.
    /// </summary>
    public interface IPayeeAssociation
    {
        /// <summary>
        /// The identifier of the payments payee with which the Employee/Company associated.
        /// </summary>
        string SagePaymentsPayeeID { get; set; }

        /// <summary>
        /// Convenience method to check whether association data is present.
        /// </summary>
        /// <returns>True should association properties have values, false otherwise.</returns>
        bool HasAssociation();
    }
}
