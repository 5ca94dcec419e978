/*
 * Answers a MediatR query for the company's registration settings by reading the first company
 * setup details record from the repository and copying its HR setup status and a combined
 * online-services flag into the response. A null request, a missing record or an exception inside
 * the try block each come back as a response with Succeeded false and a message, and each is
 * logged.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving company registration settings.
    /// </summary>
    public class GetCompanyRegistrationSettingsHandler : IRequestHandler<GetCompanyRegistrationSettingsRequest, GetCompanyRegistrationSettingsResponse>
    {
        private readonly ICompanySetupDetailsRepository _companySetupDetailsRepository;
        /// <summary>
        /// Gets warnings for the null-request and missing-record cases, and an error with the
        /// exception for anything thrown during the lookup.
        /// </summary>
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
                if (request == null)
                {
                    _logger.LogWarning("Request is null.");
                    response.Succeeded = false;
                    response.Messages.Add("Request is null.");
                    return response;
                }

                // Only the first record the query yields is used, and no ordering is applied here;
                // the cancellation token is passed through so the query can be abandoned.
                var companySetupDetails = await _companySetupDetailsRepository.GetAll().FirstOrDefaultAsync(cancellationToken);
                if (companySetupDetails == null)
                {
                    _logger.LogWarning("No company setup details found.");
                    response.Succeeded = false;
                    response.Messages.Add("No company setup details found.");
                    return response;
                }

                response.HRSetupStatus = companySetupDetails.HrSetupStatus;
                // True when any one of the four online setup flags is set: documents off, reports
                // off, timesheets on and starters off gives true, and only all four off gives
                // false.
                response.IsSetupForOnlineServices = companySetupDetails.OnlineDocumentsSetup || companySetupDetails.OnlineReportsSetup || companySetupDetails.OnlineTimesheetsSetup || companySetupDetails.OnlineStartersSetup;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred while getting company registration settings.");
                response.Succeeded = false;
                // The caller gets only a generic message, while the exception details go to the
                // log.
                response.Messages.Add("An error occurred while processing your request.");
            }

            return response;
        }
    }
}
