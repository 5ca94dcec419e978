/*
 * Compares a cached person with a payroll person using LeaverHelper, with access to the person
 * list query. The resulting ValidationResult goes in Data. Exceptions are caught and their message
 * recorded, with Data cleared to null.
 */
using FluentValidation.Results;
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ValidateCacheEmployeeWithPayrollHandler : IRequestHandler<ValidateCacheEmployeeWithPayrollRequest, ValidateCacheEmployeeWithPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;

        public ValidateCacheEmployeeWithPayrollHandler(GetPersonListQuery getPersonListQuery)
        {
            _getPersonListQuery = getPersonListQuery;
        }

        public async Task<ValidateCacheEmployeeWithPayrollResponse> Handle(ValidateCacheEmployeeWithPayrollRequest request, CancellationToken cancellationToken)
        {
            ValidateCacheEmployeeWithPayrollResponse response = new ValidateCacheEmployeeWithPayrollResponse();

            try
            {
                // Both people from the request are passed as given, with no null check here.
                response.Data = LeaverHelper.ValidateCacheEmployeeWithPayroll(request.CacheEmployee, _getPersonListQuery, request.PayrollEmployee);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Data is nulled so a failed call never carries a partial result.
                response.Data = null;
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
