using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Reads, creates and updates employees held in the payroll database.
    /// </summary>
    public interface IPayrollPersonController : IBaseController
    {
        /// <summary>
        /// Get all payroll users in the database
        /// </summary>
        IResult<IList<PersonDto>> Get();

        /// <summary>
        /// Create a new employee
        /// </summary>
        IResult<bool> Add(PersonDto dto);

        /// <summary>
        /// Create a new employee
        /// </summary>
        Task<IResult<bool>> AddAsync(PersonDto dto);

        /// <summary>
        /// Update an employees details (should only be used by Payroll specific screens)
        /// </summary>
        IResult<bool> Update(PersonDto dto);

        /// <summary>
        /// Update an employees details (should only be used by Payroll specific screens)
        /// </summary>
        Task<IResult<bool>> UpdateAsync(PersonDto dto);

        /// <summary>
        /// Validates the Payment Frequencies on the passed list of People to check that the Payroll and HR Payment Frequencies match
        /// </summary>
        /// <param name="employeesToImport"></param>
        /// <returns>The Status of the Validation </returns>
        IResult<PaymentFrequencyValidationStatus> ValidatePaymentFrequencies(IList<PersonDto> employeesToImport);

        /// <summary>
        /// Counts the number of active employees in this period
        /// </summary>
        /// <param name="processDate"></param>
        /// <returns></returns>
        Task<IResult<int>> CountActiveEmployeesAsync(System.DateTime? processDate);


        /// <summary>
        /// This is called when the controlled needs some validation logic executed in domain logic
        /// </summary>
        /// <param name="personDto"></param>
        /// <returns></returns>
        IResult<ICollection<IValidationResultHolder>> ValidatePerson(PersonDto personDto);
    }
}
