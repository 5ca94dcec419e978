/*
 * Fetches a company's HR sub domain directly from the HR service through GetCompanyStatusAsync,
 * the same call the registration status handler makes. Unlike that handler, it neither reads nor
 * writes stored details and does not map the result to a status. It validates the request, makes
 * the one call and returns the data as it comes.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Application.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
#pragma warning disable CS1591
    // Handlers do not need documentation
    public class GetCompanySubDomainHRHandler : IRequestHandler<GetCompanySubDomainHRRequest,
            GetCompanySubDomainHRResponse>
    {
        private readonly IExportDocumentsOperations _operations;
        private readonly ILogger _logger;


        public GetCompanySubDomainHRHandler(IExportDocumentsOperations operations, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<GetCompanySubDomainHRResponse> Handle(GetCompanySubDomainHRRequest request, CancellationToken cancellationToken)
        {
            // The three checks return a failed response before any service call, and the first
            // failing check decides the message.
            if (request == null)
            {
                _logger.LogWarning("GetCompanySubDomainHRHandler: Request must not be null.");
                return BaseResponse.Fail<GetCompanySubDomainHRResponse>("Request must not be null.");
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("GetCompanySubDomainHRHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<GetCompanySubDomainHRResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("GetCompanySubDomainHRHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetCompanySubDomainHRResponse>("AuthenticationToken must not be null or empty.");
            }

            try
            {
                var result =
                    await _operations.GetCompanyStatusAsync(
                        request.CompanyId, request.AuthenticationToken);

                // A failed call reports the registration-status message text and no sub domain.
                if (!result.Succeeded)
                {
                    var companyDetailsResponse = new GetCompanySubDomainHRResponse()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { "Failed to get company registration status" }
                    };
                    return companyDetailsResponse;
                }

                // Succeeded is true even when Data is null or empty, so an empty sub domain still
                // counts as a success here.
                var response = new GetCompanySubDomainHRResponse()
                {
                    Succeeded = true,
                    HrSubDomain = result.Data,
                };

                return response;
            }
            catch (Exception ex)
            {
                // The full exception is logged, and only its message is passed to the caller.
                _logger.LogError(ex, "Error occurred while getting company registration status");
                var response = new GetCompanySubDomainHRResponse()
                {
                    Succeeded = false,
                    Messages = new List<string>() { ex.Message }
                };

                return response;
            }
        }
    }
#pragma warning restore CS1591
}
