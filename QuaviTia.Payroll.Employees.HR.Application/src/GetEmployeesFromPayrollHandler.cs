/*
 * Looks up payroll person records for a set of employee references and returns them as a list in a
 * MediatR response. A null request or an empty result yields Succeeded false with a message rather
 * than an empty success, and exceptions from the lookup are turned into a failure message.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving employees from Payroll.
    /// </summary>
    public class GetEmployeesFromPayrollHandler : IRequestHandler<GetEmployeesFromPayrollRequest, GetEmployeesFromPayrollResponse>
    {
        private IPersonRepository _personRepository;

        public GetEmployeesFromPayrollHandler(IPersonRepository personRepository)
        {
            _personRepository = personRepository ?? throw new ArgumentNullException(nameof(personRepository));
        }

        public async Task<GetEmployeesFromPayrollResponse> Handle(GetEmployeesFromPayrollRequest request, CancellationToken cancellationToken)
        {
            // Checked before the try block, so the repository is not called for a null request.
            if(request == null)
            {
                return new GetEmployeesFromPayrollResponse()
                {
                    Succeeded = false,
                    Messages =
                    {
                        "Request is null.",
                    },
                };
            }

            var response = new GetEmployeesFromPayrollResponse();
            try
            {
                var employees = await _personRepository.GetAllWithEmployeeReferenceAsync(request.EmployeeReferences);

                // A null result and an empty result are both treated as failure, so in either case
                // Employees is left unset.
                if (employees == null || employees.Count() == 0)
                {
                    response.Succeeded = false;
                    response.Messages.Add("No employees found for the provided references.");
                    return response;
                }

                response.Succeeded = true;
                response.Employees = employees.ToList();

            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Uses the inner exception's message when there is one, otherwise the exception's
                // own message, and either one is passed to the caller as it is.
                response.Messages.Add(ex.InnerException?.Message ?? ex.Message);
                return response;
            }

            return response;
        }
    }
}
