/*
 * Registers a company with an external web service and then marks the local record as in progress.
 * Handle first validates the request. It then reads the first stored CompanyRegistrationDetails
 * row and combines it with the request's account info into a RegisterCompanyDto, which it sends
 * with the request's authentication token. The company's services are registered only if that call
 * succeeds, and the stored row's HrSetupStatus is set to InProgress only if both remote calls
 * succeed. Failures at any step stop the later steps and are reported through the response's
 * Succeeded flag and Messages rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class StartCompanyRegistrationHandler : IRequestHandler<StartCompanyRegistrationRequest, StartCompanyRegistrationResponse>
    {
        private readonly IExportDocumentsOperations _operations;
        private readonly ICompanyRegistrationDetailsRepository _companyDetails;
        private readonly ILogger _logger;

        public StartCompanyRegistrationHandler(IExportDocumentsOperations operations,
            ICompanyRegistrationDetailsRepository companyDetails,
            ISessionSettings sessionSettings,
            ILogger logger)
        {
            _operations = operations;
            _companyDetails = companyDetails;
            _logger = logger;
        }

        /// <summary>
        /// Null requests and null, empty or whitespace-only CompanyId or AuthenticationToken values
        /// return a failed response before the repository or the service is touched. After
        /// validation, any exception from the lookup, the web calls or the status update is logged
        /// and its message is added to Messages.
        /// </summary>
        public async Task<StartCompanyRegistrationResponse> Handle(
            StartCompanyRegistrationRequest request,
            CancellationToken cancellationToken)
        {
            // Validate the incoming request
            if (request == null)
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: Request must not be null.");
                return BaseResponse.Fail<StartCompanyRegistrationResponse>("Request must not be null.");
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<StartCompanyRegistrationResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<StartCompanyRegistrationResponse>("AuthenticationToken must not be null or empty.");
            }


            // This single response instance is filled in by HandleFailedResult and by the branches
            // below. Messages is accessed with ?., so if it is null a failure shows only through
            // Succeeded.
            var response = new StartCompanyRegistrationResponse();

            try
            {
                // Get the stored registration details
                var companyRegistrationDetails = await GetCompanyRegistrationDetailsAsync(cancellationToken);
                // Create the dto to send to the web service
                var companyToRegister = CreateRegisterCompanyDto(request, companyRegistrationDetails);
                // Register the company
                var result = await RegisterCompanyAsync(companyToRegister, request.AuthenticationToken);

                // Returning here skips both service registration and the status update, so the
                // local record is left unchanged when the service rejects the company.
                if (!result.Succeeded)
                {
                    return HandleFailedResult(response, result, "Failed to register company");
                }

                // Register the company services
                result = await RegisterCompanyServicesAsync(request, companyToRegister.CompanyId, request.AuthenticationToken);

                if (!result.Succeeded)
                {
                    return HandleFailedResult(response, result, "Failed to register company services");
                }

                // Update the local stored status of the company registration
                if (!await UpdateCompanyRegistrationStatusAsync(cancellationToken))
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Failed to update company registration status");
                }
                else
                {
                    response.Succeeded = true;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An error occurred while handling the company registration.");
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Takes the first row with no filter or ordering, so the repository is treated as holding
        /// a single company's details. It returns null when there are no rows.
        /// </summary>
        private async Task<CompanyRegistrationDetails?> GetCompanyRegistrationDetailsAsync(CancellationToken cancellationToken)
        {
            return await _companyDetails.GetAll().FirstOrDefaultAsync(cancellationToken: cancellationToken);
        }

        /// <summary>
        /// Merges the stored name, address, contact and PAYE data with the account number and
        /// serial number from the request. The serial number is sent as SubscriptionNumber, and
        /// Country is fixed to "GB".
        /// </summary>
        private RegisterCompanyDto CreateRegisterCompanyDto(StartCompanyRegistrationRequest request,
            CompanyRegistrationDetails companyRegistrationDetails)
        {
            return new RegisterCompanyDto
            {
                SuppressEmails = request.SuppressEmails,
                Email = companyRegistrationDetails.Email,
                Name = companyRegistrationDetails.Name,
                AddressLine1 = companyRegistrationDetails.Line1,
                AddressLine2 = companyRegistrationDetails.Line2,
                AddressLine3 = companyRegistrationDetails.Line3,
                AddressLine4 = companyRegistrationDetails.Line4,
                AddressLine5 = companyRegistrationDetails.Line5,
                Telephone = companyRegistrationDetails.Telephone,
                Postcode = companyRegistrationDetails.Postcode,
                AccountNumber = request.AccountInfo.AccountNumber,
                SubscriptionNumber = request.AccountInfo.SerialNumber,
                Country = "GB",
                CompanyId = request.CompanyId?.ToUpperInvariant(),
                Paye = companyRegistrationDetails.Paye
            };
        }

        private async Task<IResult> RegisterCompanyAsync(RegisterCompanyDto companyToRegister, string token)
        {
            return await _operations.RegisterCompanyAsync(companyToRegister, token);
        }

        private async Task<IResult> RegisterCompanyServicesAsync(StartCompanyRegistrationRequest request, string? companyId, string authenticationToken)
        {
            // The same two services, LegalDrift and Hmrc, are requested together in one call.
            // Whether emails are suppressed follows the request.
            List<CompanyServicesEnum> services = new()
            {
                CompanyServicesEnum.LegalDrift, CompanyServicesEnum.Hmrc
            };
            return await _operations.RegisterCompanyServiceAsync(companyId, request.AuthenticationToken, services, request.SuppressEmails);
        }

        /// <summary>
        /// Reads the first row again instead of reusing the copy loaded at the start. It then sets
        /// HrSetupStatus to InProgress and returns the repository's Update result, which Handle
        /// treats as overall success or failure.
        /// </summary>
        private async Task<bool> UpdateCompanyRegistrationStatusAsync(CancellationToken cancellationToken)
        {
            var companyRegistrationDetails = await _companyDetails.GetAll().FirstOrDefaultAsync(cancellationToken: cancellationToken);
            companyRegistrationDetails.HrSetupStatus = HRSetupStatus.InProgress;
            return _companyDetails.Update(companyRegistrationDetails);
        }

        /// <summary>
        /// The service's own messages are preferred. defaultMessage is added only when the result's
        /// Messages is null or empty, so the response carries either the service's reasons or one
        /// generic line, never both.
        /// </summary>
        private StartCompanyRegistrationResponse HandleFailedResult(StartCompanyRegistrationResponse response, IResult result, string defaultMessage)
        {
            response.Succeeded = false;
            if (result.Messages != null && result.Messages.Any())
            {
                response.Messages?.AddRange(result.Messages);
            }
            else
            {
                response.Messages?.Add(defaultMessage);
            }

            return response;
        }
    }
}
