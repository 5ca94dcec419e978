/*
 * Runs LeaverEntityValidator over the request's person and returns its output in Data. Exceptions
 * are caught and only their message is kept.
 */
using MediatR;
using QuaviTia.Payroll.Validation;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ValidateLeaverHandler : IRequestHandler<ValidateLeaverRequest, ValidateLeaverResponse>
    {
        public ValidateLeaverHandler() { }

        public async Task<ValidateLeaverResponse> Handle(ValidateLeaverRequest request, CancellationToken cancellationToken)
        {
            ValidateLeaverResponse response = new ValidateLeaverResponse();

            try
            {
                // On an exception, Data keeps the empty list set by the response constructor.
                response.Data = LeaverEntityValidator.Validate(request.Person);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
