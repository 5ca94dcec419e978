using FluentValidation.Results;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Data is null when the check threw.
    /// </summary>
    public class ValidateUpdatedCacheEmployeeWithPayrollResponse : BaseResponse
    {
        public ValidationResult Data { get; set; }
    }
}
