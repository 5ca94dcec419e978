/*
 * Fetches a company's payslip settings through the export-documents web operations and returns
 * them in a MediatR response. Handle rejects a null request, a blank CompanyId and a blank
 * AuthenticationToken, in that order, before any service call, each with a logged warning and a
 * failed response. An unsuccessful service result becomes a failed response with a fixed message.
 * An exception is logged and returned as a failed response instead of propagating.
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
    public class GetPayslipSettingsHandler : IRequestHandler<GetPayslipSettingsRequest, GetPayslipSettingsResponse>
    {
        #region Fields

        /// <summary>
        /// The constructor guards make this field and the logger non-null for the lifetime of the
        /// handler.
        /// </summary>
        private readonly IExportDocumentsOperations _operations;
        private readonly ILogger _logger;

        #endregion

        #region ctor

        public GetPayslipSettingsHandler(IExportDocumentsOperations operations, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        #endregion

        #region IHandler implementation

        public async Task<GetPayslipSettingsResponse> Handle(GetPayslipSettingsRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("GetPayslipSettingsHandler: Request must not be null.");
                return BaseResponse.Fail<GetPayslipSettingsResponse>("Request must not be null.");
            }

            // IsNullOrWhiteSpace also rejects strings made only of spaces or tabs.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("GetPayslipSettingsHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<GetPayslipSettingsResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("GetPayslipSettingsHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetPayslipSettingsResponse>("AuthenticationToken must not be null or empty.");
            }

            try
            {
                IResult<PayslipSettings> result = await _operations.GetPayslipSettingsAsync(request.CompanyId, request.AuthenticationToken);

                // Any messages in the service result are dropped; the caller receives only the
                // fixed text.
                if (!result.Succeeded)
                {
                    _logger.LogWarning("Failed to get Payslip settings.");
                    return new GetPayslipSettingsResponse { Succeeded = false, Messages = new List<string> { "Failed to get Payslip settings" } };
                }

                _logger.LogInformation("Successfully retrieved Payslip settings.");
                // Settings is taken from the result as returned and is set only on this success
                // path.
                return new GetPayslipSettingsResponse { Succeeded = true, Settings = result.Data };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred while getting Payslip settings");
                // Prefers the inner exception's message and falls back to the outer one when there
                // is no inner exception.
                return new GetPayslipSettingsResponse { Succeeded = false, Messages = new List<string> { ex.InnerException?.Message ?? ex.Message } };
            }
        }

        #endregion
    }
}
