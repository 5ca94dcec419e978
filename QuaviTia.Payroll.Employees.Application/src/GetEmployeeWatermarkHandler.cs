/*
 * Returns the employee import watermarks produced by the injected query. If the query throws, it
 * returns the error message instead, with Succeeded false.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeeWatermarkHandler : IRequestHandler<GetEmployeeWatermarkRequest, GetEmployeeWatermarkResponse>
    {
        private readonly GetEmployeeImportWatermarkQuery _query;

        public GetEmployeeWatermarkHandler(GetEmployeeImportWatermarkQuery query)
        {
            _query = query;
        }

        public async Task<GetEmployeeWatermarkResponse> Handle(GetEmployeeWatermarkRequest request, CancellationToken cancellationToken)
        {
            var response = new GetEmployeeWatermarkResponse();

            try
            {
                response.EmployeeWatermarks = _query.Execute();
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages.Add(e.Message);
                // On failure the list is set to null, replacing the constructor's empty list, so
                // callers must check Succeeded before reading it.
                response.EmployeeWatermarks = null;
            }

            return response;
        }
    }
}
