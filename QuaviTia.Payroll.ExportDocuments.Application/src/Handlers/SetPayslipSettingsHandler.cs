/*
 * Validates a payslip settings request and then forwards its company id, settings and
 * authentication token to the export documents operations service. The request must be non-null
 * and the company id and token must not be blank. Each validation failure is logged as a warning
 * and returned early through BaseResponse.Fail. Past validation, a prepared successful response is
 * turned into a failure when the service reports no success or throws. The sessionSettings
 * constructor argument is accepted but not kept.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

using QuaviTia.Payroll.Application.Common;
using Domain.Model;
using ExportDocuments.Application.Requests;
using ExportDocuments.Application.Responses;
using Infrastructure.WebServices.Interfaces;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Sets the Payslip settings and PDF Binary.
/// </summary>
public class SetPayslipSettingsHandler : IRequestHandler<SetPayslipSettingsRequest, SetPayslipSettingsResponse>
{
    private readonly ILogger _logger;
    private readonly IExportDocumentsOperations _operations;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="operations"> IExportDocumentsOperations.</param>
    /// <param name="sessionSettings">Session settings.</param>
    /// <param name="logger">The <see cref="ILogger"/>.</param>
    /// <exception cref="ArgumentNullException"> Exception.</exception>
    public SetPayslipSettingsHandler(IExportDocumentsOperations operations, ISessionSettings sessionSettings, ILogger logger)
    {
        // Both kept dependencies are checked for null here so Handle can use them directly.
        _operations = operations ?? throw new ArgumentNullException(nameof(operations));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Sets the Payslip settings
    /// </summary>
    /// <param name="request">Request to handle.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Result and message.</returns>
    public async Task<SetPayslipSettingsResponse> Handle(SetPayslipSettingsRequest request, CancellationToken cancellationToken)
    {
        if (request == null)
        {
            _logger.LogWarning("SetPayslipSettingsHandler: Request must not be null.");
            return BaseResponse.Fail<SetPayslipSettingsResponse>("Request must not be null.");
        }

        // IsNullOrWhiteSpace means a value of only spaces is rejected the same as null or empty.
        if (string.IsNullOrWhiteSpace(request.CompanyId))
        {
            _logger.LogWarning("SetPayslipSettingsHandler: CompanyId must not be null or empty.");
            return BaseResponse.Fail<SetPayslipSettingsResponse>("CompanyId must not be null or empty.");
        }

        if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
        {
            _logger.LogWarning("SetPayslipSettingsHandler: AuthenticationToken must not be null or empty.");
            return BaseResponse.Fail<SetPayslipSettingsResponse>("AuthenticationToken must not be null or empty.");
        }

        // The response starts as a success and is changed only on the failure paths below.
        var response = new SetPayslipSettingsResponse
        {
            Succeeded = true,
        };

        try
        {
            // Settings is not validated and is passed to the service as given.
            var result = await _operations.UpdatePayslipSettingsAsync(request.CompanyId, request.Settings, request.AuthenticationToken);
            if (!result.Succeeded)
            {
                _logger.LogWarning("Failed to set Payslip settings.");
                response.Succeeded = false;
                // Messages is replaced with a fixed text; no detail from the service's result is
                // copied into it.
                response.Messages = new()
                {
                  "Failed to set Payslip settings",
                };
            }
            else
            {
                _logger.LogInformation("Successfully updated Payslip settings.");
            }
        }
        catch (Exception ex)
        {
            response.Succeeded = false;
            // The inner exception's message is preferred when there is one, so a wrapping
            // exception reports its cause's text. If Messages is null, nothing is recorded.
            response.Messages?.Add(ex.InnerException?.Message ?? ex.Message);
        }

        return response;
    }
}
