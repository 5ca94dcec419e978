/*
 * Data starts as an empty list of validation result holders, so callers can add to it or enumerate
 * it without a null check.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ValidateLeaverResponse : BaseResponse
    {
        public ValidateLeaverResponse()
        {
            Data = new List<IValidationResultHolder>();
        }

        public ICollection<IValidationResultHolder> Data { get; set; }
    }
}
