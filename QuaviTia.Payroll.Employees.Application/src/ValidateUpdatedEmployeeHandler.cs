/*
 * Runs the static EmployeeUpdateEntityValidator on the request's person and returns its result
 * holders in Data.
 */
using MediatR;
using QuaviTia.Payroll.Validation;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validates an edited employee update by the rules for the details an update can change.
    /// </summary>
    public class ValidateUpdatedEmployeeHandler : IRequestHandler<ValidateUpdatedEmployeeRequest, ValidateUpdatedEmployeeResponse>
    {
        public ValidateUpdatedEmployeeHandler() { }

        public async Task<ValidateUpdatedEmployeeResponse> Handle(ValidateUpdatedEmployeeRequest request, CancellationToken cancellationToken)
        {
            ValidateUpdatedEmployeeResponse response = new ValidateUpdatedEmployeeResponse();

            try
            {
                response.Data = EmployeeUpdateEntityValidator.Validate(request.Person);
                // Set whatever the holders report; rule failures travel in Data, not in this flag.
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Data then keeps the empty list from the response constructor rather than
                // becoming null.
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
