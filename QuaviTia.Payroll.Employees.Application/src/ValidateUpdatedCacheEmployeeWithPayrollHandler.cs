/*
 * Runs UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll with the cached update, the payroll
 * copy and the injected person query, and wraps the ValidationResult it returns. Succeeded tells
 * only whether the check ran without throwing; whether the update passed is read from Data.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Checks that a cached employee update can be tied to a payroll record and returns the
    /// FluentValidation result of the check.
    /// </summary>
    public class ValidateUpdatedCacheEmployeeWithPayrollHandler : IRequestHandler<ValidateUpdatedCacheEmployeeWithPayrollRequest, ValidateUpdatedCacheEmployeeWithPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;

        public ValidateUpdatedCacheEmployeeWithPayrollHandler(GetPersonListQuery getPersonListQuery)
        {
            _getPersonListQuery = getPersonListQuery;
        }

        public async Task<ValidateUpdatedCacheEmployeeWithPayrollResponse> Handle(ValidateUpdatedCacheEmployeeWithPayrollRequest request, CancellationToken cancellationToken)
        {
            var response = new ValidateUpdatedCacheEmployeeWithPayrollResponse();

            try
            {
                response.Data = UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll(request.CacheEmployee, _getPersonListQuery, request.PayrollEmployee);
                // Set even when the validation result holds errors, so callers must look at
                // Data.IsValid rather than this flag.
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Data = null;
                response.Succeeded = false;
                // Only the outer exception's message is kept, so the text of any inner exception
                // does not reach the caller.
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
