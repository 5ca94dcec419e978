/*
 * Fetches the HR users of one company through the export-documents web operations and wraps them
 * in a MediatR response. Handle checks the request, then its CompanyId, then its
 * AuthenticationToken, and returns a failed response at the first missing one without calling the
 * service. A service result that did not succeed becomes a failed response with a fixed message.
 * Any exception thrown by the call is logged and returned as a failed response carrying the
 * exception message, so Handle reports errors through the response rather than throwing.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class GetHRUsersHandler :
      IRequestHandler<GetHRUsersRequest, GetHRUsersResponse>
    {
        #region Fields

        /// <summary>
        /// Web operations used for the HR user lookup; the constructor rejects null, so Handle can
        /// call it without further checks.
        /// </summary>
        private readonly IExportDocumentsOperations _operations;
        private readonly ILogger _logger;
        #endregion

        #region ctor

        public GetHRUsersHandler(IExportDocumentsOperations operations, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        #endregion

        #region IHandler implementation

        public async Task<GetHRUsersResponse> Handle(GetHRUsersRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("GetHRUsersHandler: Request must not be null.");
                return BaseResponse.Fail<GetHRUsersResponse>("Request must not be null.");
            }

            // Whitespace-only values count as missing, so a CompanyId of "  " fails here rather
            // than reaching the service.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("GetHRUsersHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<GetHRUsersResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("GetHRUsersHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetHRUsersResponse>("AuthenticationToken must not be null or empty.");
            }

            try
            {
                IResult<List<HRUser>> result = await _operations.GetHRUsersAsync(request.CompanyId, request.AuthenticationToken);

                // The service's own messages are not carried over; callers only see the fixed text
                // below.
                if (!result.Succeeded)
                {
                    _logger.LogWarning("Failed to get HR users.");
                    return new GetHRUsersResponse { Succeeded = false, Messages = new List<string> { "Failed to get HR users" } };
                }

                _logger.LogInformation("Successfully retrieved HR users.");
                return new GetHRUsersResponse { Succeeded = true, HRUsers = result.Data };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred while getting HR Users");
                // Only the top-level exception message is returned, unlike the payslip settings
                // handler, which prefers the inner one.
                return new GetHRUsersResponse { Succeeded = false, Messages = new List<string> { ex.Message } };
            }
        }

        #endregion
    }
}
