/*
 * Reads the company's stored setup details and reports its HR setup status and whether any online
 * service is set up. Handle uses the first row the repository returns. A null request, no row, or
 * an exception each give a failed response with a message.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
#pragma warning disable CS1591
    // Handlers do not need documentation
    public class GetCompanyRegistrationSettingsHandler : IRequestHandler<GetCompanyRegistrationSettingsRequest,
            GetCompanyRegistrationSettingsResponse>
    {
        private readonly ICompanySetupDetailsRepository _companySetupDetailsRepository;
        private readonly ILogger _logger;


        public GetCompanyRegistrationSettingsHandler(
            ICompanySetupDetailsRepository companySetupDetailsRepository,
            ILogger logger)
        {
            _companySetupDetailsRepository = companySetupDetailsRepository ?? throw new ArgumentNullException(nameof(companySetupDetailsRepository));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<GetCompanyRegistrationSettingsResponse> Handle(GetCompanyRegistrationSettingsRequest request, CancellationToken cancellationToken)
        {
            var response = new GetCompanyRegistrationSettingsResponse();

            try
            {
                // This check runs before any repository call.
                if (request == null)
                {
                    _logger.LogWarning("Request is null.");
                    response.Succeeded = false;
                    response.Messages.Add("Request is null.");
                    return response;
                }

                // Only the first row the query yields is read. No filter by company and no
                // ordering are applied here.
                var companySetupDetails = await _companySetupDetailsRepository.GetAll().FirstOrDefaultAsync(cancellationToken);

                if (companySetupDetails == null)
                {
                    _logger.LogWarning("No company setup details found.");
                    response.Succeeded = false;
                    response.Messages.Add("No company setup details found.");
                    return response;
                }

                response.HRSetupStatus = companySetupDetails.HrSetupStatus;

                // This is true if any one of the four online flags is set. For example, with only
                // timesheets set up, it is still true.
                response.IsSetupForOnlineServices = (companySetupDetails.OnlineDocumentsSetup ||
                    companySetupDetails.OnlineReportsSetup ||
                    companySetupDetails.OnlineTimesheetsSetup ||
                    companySetupDetails.OnlineStartersSetup);

                response.Succeeded = true;
            }
            catch (Exception e)
            {
                // The full exception goes to the log, while the caller gets a generic message
                // without the exception text.
                _logger.LogError(e, "Error occurred while getting company registration settings.");
                response.Succeeded = false;
                response.Messages.Add("An error occurred while processing your request.");
            }

            return response;
        }
    }
#pragma warning restore CS1591
}
