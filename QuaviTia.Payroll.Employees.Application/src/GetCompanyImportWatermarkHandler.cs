/*
 * Runs the company watermark query synchronously and returns its results. If the query throws, the
 * response carries the error message with Succeeded false.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Logic.UseCases.CompanyWatermark.Queries;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetCompanyImportWatermarkHandler : IRequestHandler<GetCompanyImportWatermarkRequest, GetCompanyImportWatermarkResponse>
    {
        private readonly GetCompanyImportWatermarksQuery _query;

        public GetCompanyImportWatermarkHandler(GetCompanyImportWatermarksQuery query)
        {
            _query = query;
        }

        public Task<GetCompanyImportWatermarkResponse> Handle(GetCompanyImportWatermarkRequest request, CancellationToken cancellationToken)
        {
            var response = new GetCompanyImportWatermarkResponse();

            try
            {
                // Nothing is awaited here, so the finished response is wrapped with
                // Task.FromResult below. On failure Data keeps the empty list from the response
                // constructor.
                response.Data = _query.Execute();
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
