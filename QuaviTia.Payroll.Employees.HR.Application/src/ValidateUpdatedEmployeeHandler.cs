/*
 * Runs EmployeeUpdateEntityValidator over the edited person synchronously and returns the result
 * in an already completed task. A thrown exception gives a failed response holding its message
 * instead of propagating, and Data stays unset.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Validation;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ValidateUpdatedEmployeeHandler : IRequestHandler<ValidateUpdatedEmployeeRequest, ValidateUpdatedEmployeeResponse>
    {
        public Task<ValidateUpdatedEmployeeResponse> Handle(ValidateUpdatedEmployeeRequest request, CancellationToken cancellationToken)
        {
            var response = new ValidateUpdatedEmployeeResponse();
            try
            {
                response.Data = EmployeeUpdateEntityValidator.Validate(request.Person);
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
