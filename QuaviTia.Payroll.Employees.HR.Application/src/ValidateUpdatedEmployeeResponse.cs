using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Data transfer object to transfer employee validation response for edit employee validation rule.
    /// </summary>
    public class ValidateUpdatedEmployeeResponse : BaseResponse
    {
        /// <summary>
        /// Data starts as an empty list, so callers can add results or enumerate it without a null
        /// check.
        /// </summary>
        public ValidateUpdatedEmployeeResponse()
        {
            Data = new List<IValidationResultHolder>();
        }

        /// <summary>
        /// Employee validation response for the edited employee
        /// </summary>
        public ICollection<IValidationResultHolder> Data { get; set; }
    }
}
