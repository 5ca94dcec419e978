/*
 * Checks a cached HR employee against its payroll counterpart. It hands both, plus the injected
 * person list query, to UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll and puts the
 * validation result in Data. The work runs synchronously and comes back as an already completed
 * task. An exception becomes a failed response carrying its message, with Data left unset.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ValidateUpdatedCacheEmployeeWithPayrollHandler : IRequestHandler<ValidateUpdatedCacheEmployeeWithPayrollRequest, ValidateUpdatedCacheEmployeeWithPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;

        public ValidateUpdatedCacheEmployeeWithPayrollHandler(GetPersonListQuery getPersonListQuery)
        {
            _getPersonListQuery = getPersonListQuery;
        }

        public Task<ValidateUpdatedCacheEmployeeWithPayrollResponse> Handle(ValidateUpdatedCacheEmployeeWithPayrollRequest request, CancellationToken cancellationToken)
        {
            var response = new ValidateUpdatedCacheEmployeeWithPayrollResponse();
            try
            {
                response.Data = UpdateEmployeeHelper.ValidateCacheEmployeeWithPayroll(request.CacheEmployee, _getPersonListQuery, request.PayrollEmployee);
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
            }

            return Task.FromResult(response);
        }
    }
}
