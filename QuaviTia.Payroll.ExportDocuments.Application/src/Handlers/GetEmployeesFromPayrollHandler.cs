/*
 * Loads the payroll persons that match the requested employee references and returns them as a
 * list. A null or empty result counts as a failure with a message. For an exception, the inner
 * exception's message is used when there is one.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
#pragma warning disable CS1591
    public class GetEmployeesFromPayrollHandler : IRequestHandler<GetEmployeesFromPayrollRequest, GetEmployeesFromPayrollResponse>
    {
        private IPersonRepository _personRepository;

        public GetEmployeesFromPayrollHandler(IPersonRepository personRepository)
        {
            _personRepository = personRepository ?? throw new ArgumentNullException(nameof(personRepository));
        }

        public async Task<GetEmployeesFromPayrollResponse> Handle(GetEmployeesFromPayrollRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                // Messages is filled through a collection initializer, which adds to the list the
                // response already holds rather than creating a new one.
                return new GetEmployeesFromPayrollResponse
                {
                    Succeeded = false,
                    Messages = { "Request is null." }
                };
            }
            var response = new GetEmployeesFromPayrollResponse();

            try
            {
                IQueryable<Person> people = await _personRepository.GetAllWithEmployeeReferenceAsync(request.EmployeeReferences);

                // A null query and a query with no rows both give the same not-found failure.
                if (people == null || people.Count() == 0)
                {
                    response.Succeeded = false;
                    response.Messages.Add("No employees found for the provided references.");
                    return response;
                }

                response.Succeeded = true;
                // The query is enumerated into a list here, so the response carries materialized
                // Person objects rather than the query.
                response.Employees = people.ToList();
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.InnerException?.Message ?? e.Message);

                return response;
            }

            return response;
        }
    }
#pragma warning restore CS1591
}
