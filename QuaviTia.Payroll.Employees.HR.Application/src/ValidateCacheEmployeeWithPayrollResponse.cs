/*
 * Returns a FluentValidation result in Data, next to BaseResponse's success flag and messages.
 */
using FluentValidation.Results;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ValidateCacheEmployeeWithPayrollResponse : BaseResponse
    {
        public ValidationResult Data { get; set; }
    }
}
