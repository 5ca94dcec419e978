/*
 * Pushes locally stored company details and subscription numbers to an external web service, but
 * only where they differ from what the service already holds. Handle checks the request and bearer
 * token, then runs UpdateCoreCompanyDetailsAsync followed by UpdateSubscriptionDetailsAsync. Both
 * steps write into one shared response and mark it failed instead of returning a value, and Handle
 * checks Succeeded after each step to stop early. Each step first fetches the service's current
 * copy and compares it with local data, so unchanged data leads to no update call. Exceptions are
 * caught in Handle and become a failed response carrying the exception message.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class UpdateCompanyDetailsOnWebServiceHandler : IRequestHandler<UpdateCompanyDetailsOnWebServiceRequest, UpdateCompanyDetailsOnWebServiceResponse>
    {
        private readonly IExportDocumentsOperations _exportDocumentsOperations;
        private readonly ICompanyRegistrationDetailsRepository _companyDetails;
        private readonly ILogger _logger;

        public UpdateCompanyDetailsOnWebServiceHandler(IExportDocumentsOperations exportDocumentsOperations,
            ICompanyRegistrationDetailsRepository companyDetails,
            ILogger logger)
        {
            // Construction fails at once if any dependency is null, so the methods below use the
            // fields without further checks.
            _exportDocumentsOperations = exportDocumentsOperations ?? throw new ArgumentNullException(nameof(exportDocumentsOperations));
            _companyDetails = companyDetails ?? throw new ArgumentNullException(nameof(companyDetails));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<UpdateCompanyDetailsOnWebServiceResponse> Handle(UpdateCompanyDetailsOnWebServiceRequest request, CancellationToken cancellationToken)
        {
            // The response starts as a success, and the steps below only ever set it to false. A
            // run where nothing needed updating therefore still ends with Succeeded true.
            var response = new UpdateCompanyDetailsOnWebServiceResponse { Succeeded = true };
            try
            {
                if (request == null)
                {
                    _logger.LogWarning("Request is null");
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                // Only null or empty tokens are rejected here; a whitespace-only token passes on
                // to the service calls.
                if (string.IsNullOrEmpty(request.BearerToken))
                {
                    _logger.LogWarning("No BearerToken provided");
                    response.Succeeded = false;
                    response.Messages?.Add("BearerToken is invalid");
                    return response;
                }

                // Core details are handled before the subscription, so a failure here returns
                // before the subscription is even fetched.
                await UpdateCoreCompanyDetailsAsync(request, response);
                if (!response.Succeeded)
                {
                    _logger.LogWarning("Failed to update core company details for company {CompanyId}", request.CompanyId);
                    return response;
                }

                await UpdateSubscriptionDetailsAsync(request, response);
                if (!response.Succeeded)
                {
                    _logger.LogWarning("Failed to update company subscription details for company {CompanyId}", request.CompanyId);
                    return response;
                }
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages?.Add(e.Message);
            }

            return response;
        }

        /// <summary>
        /// A failed fetch of the current subscription marks the response failed with a fixed
        /// message, and the service's own messages are not copied. An update call is made only when
        /// SubscriptionUpdateIsRequired returns true.
        /// </summary>
        private async Task UpdateSubscriptionDetailsAsync(UpdateCompanyDetailsOnWebServiceRequest request, UpdateCompanyDetailsOnWebServiceResponse response)
        {
            var subscriptionsResult = await _exportDocumentsOperations.GetCompanySubscriptionAsync(request.CompanyId, request.BearerToken);
            if (!subscriptionsResult.Succeeded)
            {
                _logger.LogWarning("Failed to get subscription details for company {CompanyId}", request.CompanyId);
                response.Succeeded = false;
                response.Messages?.Add("Failed to get subscription details");
                return;
            }

            // Returning here leaves the response exactly as the core-details step left it.
            if (SubscriptionUpdateIsRequired(subscriptionsResult.Data, request?.AccountNumber, request.SerialNumber) == false)
                return;

            // Arguments are passed as serial number, account number, company id and token, which
            // is not the order the comparison method takes them in.
            var subscriptionUpdateResult = await _exportDocumentsOperations.UpdateCompanySubscriptionAsync(request.SerialNumber, request.AccountNumber, request.CompanyId, request.BearerToken);
            if (!subscriptionUpdateResult.Succeeded)
            {
                _logger.LogWarning("Failed to update subscription details for company {CompanyId}", request.CompanyId);
                response.Succeeded = false;
                response.Messages?.Add("Failed to update subscription details");
                return;
            }
        }

        /// <summary>
        /// Any failure here returns early with the response marked failed. The service's messages
        /// are copied when it supplies some, and a fixed fallback message is used otherwise.
        /// </summary>
        private async Task UpdateCoreCompanyDetailsAsync(UpdateCompanyDetailsOnWebServiceRequest request, UpdateCompanyDetailsOnWebServiceResponse response)
        {
            // Get the company details from the service
            var companyResult = await _exportDocumentsOperations.GetCompanyDetailsAsync(request.CompanyId, request.BearerToken);
            if (!companyResult.Succeeded)
            {
                _logger.LogWarning("Failed to get company details for company {CompanyId}", request.CompanyId);
                response.Succeeded = false;
                if(companyResult.Messages is not null && companyResult.Messages.Any())
                    response.Messages?.AddRange(companyResult.Messages);
                else
                    response.Messages?.Add("Failed to get company details from the service");

                return;
            }

            // Takes the first local row without matching it to request.CompanyId. The request's
            // CompanyId is what gets written into the outgoing DTO.
            var dbCompany = _companyDetails.GetAll().FirstOrDefault();
            if (dbCompany is null)
            {
                _logger.LogWarning("No company details found in the repository for company {CompanyId}", request.CompanyId);
                response.Succeeded = false;
                response.Messages?.Add("No company details found in the repository");
                return;
            }

            // Country is not set on this DTO. CompanyUpdateIsRequired also reports a change
            // whenever the service's Country is null or empty, so such a record is updated even
            // when every other field matches.
            var companyToUpdate = new CompanyServiceDetailsDto {
                Name = dbCompany.Name,
                AddressLine1 = dbCompany.Line1,
                AddressLine2 = dbCompany.Line2,
                AddressLine3 = dbCompany.Line3,
                AddressLine4 = dbCompany.Line4,
                AddressLine5 = dbCompany.Line5,
                Postcode = dbCompany.Postcode,
                Paye = dbCompany.Paye,
                Telephone = dbCompany.Telephone,
                Email = dbCompany.Email,
                CompanyId = request.CompanyId
            };

            // Update the company details on the service if changed
            if (CompanyUpdateIsRequired(companyToUpdate, companyResult.Data))
            {
                var companyUpdateResult = await _exportDocumentsOperations.UpdateCompanyDetailsAsync(companyToUpdate, request.BearerToken);
                if (!companyUpdateResult.Succeeded)
                {
                    _logger.LogWarning("Failed to update company details for company {CompanyId}", request.CompanyId);
                    response.Succeeded = false;
                    if (companyUpdateResult.Messages is not null && companyUpdateResult.Messages.Any())
                        response.Messages?.AddRange(companyUpdateResult.Messages);
                    else
                        response.Messages?.Add("Failed to update company details");
                }
            }
                
        }

        /// <summary>
        /// Returns true only when the service subscription and both request values are present and
        /// at least one value differs, compared ordinally and case-sensitively. For example, a
        /// service holding account "A1" with serial "S1" and a request with "A1" and "S2" gives
        /// true. A null request serial gives false, so missing values never trigger an update.
        /// </summary>
        private bool SubscriptionUpdateIsRequired(SubscriptionDetailsDto? subscription, string? accountNumber, string? serialNumber)
        {
            return subscription is not null && accountNumber is not null && serialNumber is not null && (subscription.AccountNumber != accountNumber || subscription.Serial != serialNumber);
        }

        private bool CompanyUpdateIsRequired(CompanyServiceDetailsDto companyService, CompanyServiceDetailsDto? serviceCompanyService)
        {
            return serviceCompanyService.Name != companyService.Name
                   || serviceCompanyService.AddressLine1 != companyService.AddressLine1
                   || serviceCompanyService.AddressLine2 != companyService.AddressLine2
                   || serviceCompanyService.AddressLine3 != companyService.AddressLine3
                   || serviceCompanyService.AddressLine4 != companyService.AddressLine4
                   || serviceCompanyService.AddressLine5 != companyService.AddressLine5
                   || serviceCompanyService.Postcode != companyService.Postcode
                   || serviceCompanyService.Paye != companyService.Paye
                   || serviceCompanyService.Telephone != companyService.Telephone
                   || string.IsNullOrEmpty(serviceCompanyService.Country)
                   || string.Compare(serviceCompanyService.Email, companyService.Email, StringComparison.OrdinalIgnoreCase) != 0;
        }
    }
}
