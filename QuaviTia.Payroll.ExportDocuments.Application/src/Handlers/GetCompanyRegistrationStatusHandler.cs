/*
 * Reports a company's HR setup status. It uses the stored company registration details for final
 * states and asks the HR service otherwise. Handle validates the request and returns the stored
 * status when it is Complete or Error; otherwise it calls GetCompanyStatusAsync.
 * UpdateCompanyDetails then writes the status derived from the service back to the stored row when
 * it differs. Service failures and exceptions give a failed response, while a failed save only
 * adds a message.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
#pragma warning disable CS1591
    // Handlers do not need documentation
    public class GetCompanyRegistrationStatusHandler : IRequestHandler<GetCompanyRegistrationStatusRequest,
            GetCompanyRegistrationStatusResponse>
    {
        private readonly IExportDocumentsOperations _operations;
        private readonly ICompanyRegistrationDetailsRepository _companyDetails;
        private readonly ILogger _logger;


        public GetCompanyRegistrationStatusHandler(IExportDocumentsOperations operations, ICompanyRegistrationDetailsRepository companyDetails, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _companyDetails = companyDetails ?? throw new ArgumentNullException(nameof(companyDetails));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Answers from the stored status when it is already final (Complete or Error), and
        /// otherwise asks the HR service and saves the result.
        /// </summary>
        public async Task<GetCompanyRegistrationStatusResponse> Handle(GetCompanyRegistrationStatusRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                // A validation failure answers Error for this request alone; the stored status
                // is left as it is, so a later valid call still asks the service.
                _logger.LogWarning("GetCompanyRegistrationStatusHandler: Request must not be null.");
                var nullRequestResponse = BaseResponse.Fail<GetCompanyRegistrationStatusResponse>("Request must not be null.");
                nullRequestResponse.HrSetupStatus = HRSetupStatus.Error;
                return nullRequestResponse;
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("GetCompanyRegistrationStatusHandler: CompanyId must not be null or empty.");
                var noCompanyResponse = BaseResponse.Fail<GetCompanyRegistrationStatusResponse>("CompanyId must not be null or empty.");
                noCompanyResponse.HrSetupStatus = HRSetupStatus.Error;
                return noCompanyResponse;
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("GetCompanyRegistrationStatusHandler: AuthenticationToken must not be null or empty.");
                var noTokenResponse = BaseResponse.Fail<GetCompanyRegistrationStatusResponse>("AuthenticationToken must not be null or empty.");
                noTokenResponse.HrSetupStatus = HRSetupStatus.Error;
                return noTokenResponse;
            }

            try
            {
                // Only the first stored row is read. When there is no row at all, every call goes
                // to the service, and nothing is created afterwards.
                var companyDetails = _companyDetails.GetAll().FirstOrDefault();
                //return details if registered
                if(companyDetails != null)
                {
                    // InProgress, and any other status, goes on to query the service; only these
                    // two are treated as final.
                    if (companyDetails.HrSetupStatus == HRSetupStatus.Complete
                        || companyDetails.HrSetupStatus == HRSetupStatus.Error)
                    {
                        // This stored answer carries no HrSubDomain, unlike a service answer
                        // marked Complete.
                        var companyDetailsResponse = new GetCompanyRegistrationStatusResponse()
                        {
                            Succeeded = true,
                            HrSetupStatus = companyDetails.HrSetupStatus
                        };

                        return companyDetailsResponse;
                    }
                }

                var result =
                    await _operations.GetCompanyStatusAsync(
                        request.CompanyId, request.AuthenticationToken);

                // When the service call fails, nothing is saved and HrSetupStatus is not set on
                // the response.
                if (!result.Succeeded)
                {
                    var companyDetailsResponse = new GetCompanyRegistrationStatusResponse()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { "Failed to get company registration status" }
                    };
                    return companyDetailsResponse;
                }

                // A null or empty Data gives InProgress. Any other value gives Complete and is
                // also returned as HrSubDomain. Error never comes from this path, only from the
                // stored row or from validation.
                var response = new GetCompanyRegistrationStatusResponse()
                {
                    Succeeded = true,
                    HrSetupStatus = string.IsNullOrEmpty(result.Data) ? HRSetupStatus.InProgress : HRSetupStatus.Complete,
                    HrSubDomain = result.Data
                };


                //update company details
                if(!await UpdateCompanyDetails(response.HrSetupStatus))
                {
                    // A failed save does not change Succeeded. The caller still gets the status
                    // from the service, along with a warning message.
                    _logger.LogWarning("Failed to update company registration status");
                    response.Messages?.Add("Failed to update company registration status");
                }

                return response;
            }
            catch (Exception ex)
            {
                // This catch covers the repository read, the service call and the save alike, and
                // it returns the exception text to the caller.
                _logger.LogError(ex, "Error occurred while getting company registration status");
                var response = new GetCompanyRegistrationStatusResponse()
                {
                    Succeeded = false,
                    Messages = new List<string>() { ex.Message }
                };

                return response;
            }
        }
        /// <summary>
        /// Writes the status to the first stored row only if it differs. It returns true when there
        /// is no row or nothing changed, so neither case is reported as a failure. Otherwise,
        /// success means UpdateAsync returned a non-zero value.
        /// </summary>
        private async Task<bool> UpdateCompanyDetails(HRSetupStatus status)
        {
            // The row is read again here instead of reusing the one read in Handle.
            var companyDetails = _companyDetails.GetAll().FirstOrDefault();

            if (companyDetails != null)
            {
                if (companyDetails.HrSetupStatus != status)
                {
                    companyDetails.HrSetupStatus = status;
                    var result = await _companyDetails.UpdateAsync(companyDetails);
                    return result != 0;
                }
            }

            return true;
        }
    }
#pragma warning restore CS1591
}
