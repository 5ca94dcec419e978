/*
 * Looks up the employee import watermark for the request's Person and returns the first match, or
 * null when nothing matches.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetPersonHandler : IRequestHandler<GetPersonRequest, GetPersonResponse>
    {
        private readonly GetEmployeeImportWatermarkQuery _query;

        public GetPersonHandler(GetEmployeeImportWatermarkQuery query)
        {
            _query = query;
        }

        public async Task<GetPersonResponse> Handle(GetPersonRequest request, CancellationToken cancellationToken)
        {
            var response = new GetPersonResponse();

            try
            {
                response.EmployeeWatermark = _query.WithPerson(request.Person).Execute().FirstOrDefault();
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
                // With no match the property is also null, so only Succeeded distinguishes an
                // error from a missing watermark.
                response.EmployeeWatermark = null;
            }

            return response;
        }
    }
}
