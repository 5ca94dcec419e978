#region

using System.Collections.Generic;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Matching payees to payroll employees.
    /// </summary>
    public interface IEmployeeOperations
    {
        /// <summary>
        ///     Gets a collection of MatchablePayeeDTO that scores greater than 0. Ordered by the score entire name will score the
        ///     most.
        /// </summary>
        /// <param name="payee"></param>
        /// <returns>MatchablePayeeDTO</returns>
        /// <example>
        ///     It is important that a valid payee is passed in, with at least the NiNumber, First Name and Last Name filled
        ///     in
        /// </example>
        IResult<ICollection<MatchablePayeeDTO>> GetSuggestedEmployeePayeeMatches(MatchablePayeeDTO payee);

        /// <summary>
        ///     Gets all of the employees available in Payroll, with Payroll Related bank accounts only.
        /// </summary>
        /// <returns>MatchablePayeeDTO</returns>
        IResult<ICollection<MatchablePayeeDTO>> GetAllEmployees();

        /// <summary>
        /// Applies the operation to the links between payees and employees and returns the
        /// resulting payees.
        /// </summary>
        IResult<ICollection<MatchablePayeeDTO>> UpdateEmployeePayeeAssociations(CommandOperation operation,
            ICollection<MatchablePayeeDTO> payees);
    }
}
