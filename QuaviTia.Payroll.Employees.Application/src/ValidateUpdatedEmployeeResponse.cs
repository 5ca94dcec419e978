/*
 * Carries the validation result holders for an edited employee update.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ValidateUpdatedEmployeeResponse : BaseResponse
    {
        public ValidateUpdatedEmployeeResponse()
        {
            // Starts empty, so Data is not null even when validation threw.
            Data = new List<IValidationResultHolder>();
        }

        public ICollection<IValidationResultHolder> Data { get; set; }
    }
}
