using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Result for the ValidatePerson handler
    /// </summary>
    public class ValidatePersonResponse : BaseResponse
    {
        /// <summary>
        /// Person validation result
        /// </summary>
        public List<IValidationResultHolder> ValidationResults { get; set; }
    }
}
