/*
 * Pushes the locally stored company registration details and main address to a remote organisation
 * service, as a MediatR request handler. Handle checks the request and bearer token, then hands
 * off to UpdateCoreCompanyDetailsAsync. That method reads the business id from the first
 * ServiceIds record, fetches the remote company, loads the first local company details record and
 * picks the remote "main" address. Only when CompanyUpdateIsRequired finds a difference does it
 * send the details update and then the address update. Every step reports failure through the one
 * shared response object and stops the steps after it, and Handle turns any exception into a
 * failed response.
 */
using FluentValidation;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateCompanyDetailsOnWebServiceHandler : IRequestHandler<UpdateCompanyDetailsOnWebServiceRequest, UpdateCompanyDetailsOnWebServiceResponse>
    {
        private readonly IOrgClientApi _orgClientApi;
        private readonly ICompanyRegistrationDetailsRepository _companyDetails;
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateCompanyDetailsOnWebServiceHandler"/> class.
        /// </summary> /// <param name="orgClientApi">The org client API.</param>
        /// <param name="companyDetails">The company registration details repository.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="serviceIdsRepository">The service ids repository.</param>
        /// <exception cref="ArgumentNullException">
        /// orgClientApi
        /// or
        /// companyDetails
        /// or
        /// logger
        /// or
        /// serviceIdsRepository
        /// </exception>
        public UpdateCompanyDetailsOnWebServiceHandler(IOrgClientApi orgClientApi, ICompanyRegistrationDetailsRepository companyDetails, ILogger logger, IServiceIdsRepository serviceIdsRepository)
        {
            // Each dependency is required, so a null one fails at construction and the rest of the
            // class never null-checks these fields.
            _orgClientApi = orgClientApi ?? throw new ArgumentNullException(nameof(orgClientApi));
            _companyDetails = companyDetails ?? throw new ArgumentNullException(nameof(companyDetails));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        /// <summary>
        /// Handle a requested action and return a response containing the result of the request.
        /// </summary>
        /// <param name="request">The incoming request that contains any necessary data and flags for the handler</param>
        /// <param name="cancellationToken"></param>
        /// <returns>A response indicating the success or failure of the request, alongside any returned data</returns>
        public async Task<UpdateCompanyDetailsOnWebServiceResponse> Handle(UpdateCompanyDetailsOnWebServiceRequest request, CancellationToken cancellationToken)
        {
            // The response starts as a success, and only failing steps flip Succeeded, so a run
            // that finds nothing to update still reports success.
            var response = new UpdateCompanyDetailsOnWebServiceResponse
            {
                Succeeded = true
            };

            try
            {
                // A null request and a missing bearer token both give the user the same generic
                // message, and only the log records which one it was.
                if (request == null)
                {
                    _logger.LogError("Request is null");
                    response.Fail("We couldn't process your request. Please contact customer support.");
                    return response;
                }
                if (string.IsNullOrEmpty(request.BearerToken))
                {
                    _logger.LogError("No BearerToken provided");
                    response.Fail("We couldn't process your request. Please contact customer support.");
                    return response;
                }


                await UpdateCoreCompanyDetailsAsync(request, response);
                // This early return gives back the same response as the final return below, so the
                // branch only adds the warning log.
                if (!response.Succeeded)
                {
                    _logger.LogWarning("Failed to update company details and address for company {CompanyId}", request.CompanyId);
                    return response;
                }
            }
            catch (Exception ex)
            {
                // If Messages is null the exception text is dropped, but Succeeded is still set to
                // false, so the caller sees the failure.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }

        private async Task UpdateCoreCompanyDetailsAsync(UpdateCompanyDetailsOnWebServiceRequest request, UpdateCompanyDetailsOnWebServiceResponse response)
        {
            // Only the first ServiceIds record is used, and a missing record or an empty
            // BusinessId stops the run before any remote call is made.
            var serviceIds = _serviceIdsRepository.GetAll().FirstOrDefault();
            if (serviceIds == null || serviceIds.BusinessId == Guid.Empty)
            {
                _logger.LogWarning("Failed to retrieve BusinessId from ServiceIds record while updating company {CompanyId}", request.CompanyId);
                response.Fail("We couldn't retrieve your company details. Please contact customer support for more information.");
                return;
            }

            var businessResult = await _orgClientApi.GetCompanyDetailsAsync(serviceIds.BusinessId, request.BearerToken);
            if (!businessResult.Succeeded)
            {
                _logger.LogWarning("Failed to get company details for company {CompanyId}", request.CompanyId);
                response.Succeeded = false;
                // Messages from the remote service are passed on when there are any, otherwise a
                // generic message is added, so a failed fetch always carries at least one message.
                if (businessResult.Messages?.Any() == true)
                {
                    response.Messages.AddRange(businessResult.Messages);
                } else
                {
                    response.Messages.Add("We couldn't load your company details from the service. Please try again later or contact customer support.");
                }
                
                return;
            }

            // Only the first local company details record is used, so which record is picked
            // depends on the repository's order.
            var companyDetails = _companyDetails.GetAll().FirstOrDefault();
            if (companyDetails == null)
            {
                _logger.LogWarning("No company details found in the repository for company {CompanyId}", request.CompanyId);
                response.Fail("We couldn't find your company details. Please contact customer support for more information.");
                return;
            }

            // The type is lower-cased before comparing, so "Main" or "MAIN" also match, and a null
            // Addresses list leads to the not-found failure below.
            var mainAddress = businessResult.Data.Business.Addresses?.FirstOrDefault(a => a.Type.ToLowerInvariant() == "main");
            if (mainAddress == null)
            {
                _logger.LogWarning("No main address found for company {CompanyId}", request.CompanyId);
                response.Fail("We couldn't find the main company address. Please contact customer support for more information.");
                return;
            }

            // The remote Name is compared against this mapped name, while the raw local Name is
            // sent as DisplayName.
            var companyName = MappingHelper.MapCompanyName(companyDetails.Name, companyDetails.Uuid);
            if (CompanyUpdateIsRequired(companyDetails, mainAddress, businessResult.Data, companyName))
            {
                // Country fields are fixed to "GB", and TaxNumber joins the district and office
                // reference with a slash, so "123" and "AB456" give "123/AB456".
                var businessDetails = new BusinessDetailsDto()
                {
                    Name = companyName,
                    DisplayName = companyDetails.Name,
                    Email = companyDetails.Email,
                    Telephone = companyDetails.Telephone,
                    RegisteredLocation = "GB",
                    TaxNumber = companyDetails.TaxDistrict + "/" + companyDetails.TaxOfficeRef,
                    RegisteredCountry = "GB",
                    CountryCode = "GB"
                };

                // Details are updated before the address, and nothing is rolled back, so if the
                // address call then fails the remote company keeps the new details with the old
                // address.
                var companyResult = await _orgClientApi.UpdateCompanyDetailsAsync(businessDetails, serviceIds.BusinessId);

                if (!companyResult.Succeeded)
                {
                    _logger.LogWarning("Failed to update company details for company {CompanyId}", request.CompanyId);
                    response.Succeeded = false;
                    if (companyResult.Messages != null && companyResult.Messages.Any())
                    {
                        response.Messages.AddRange(companyResult.Messages);
                    }
                    else
                    {
                        response.Messages.Add("We couldn't update your company details. Please try again later or contact customer support.");
                    }

                    return;
                }

                // Local Line3, Line4 and Line5 go to City, State and County, the same mapping that
                // CompanyUpdateIsRequired compares against.
                var businessAddressDto = new BusinessAddressDto()
                {
                    Line1 = companyDetails.Line1,
                    Line2 = companyDetails.Line2,
                    City = companyDetails.Line3,
                    State = companyDetails.Line4,
                    County = companyDetails.Line5,
                    PostCode = companyDetails.Postcode,
                    Country = "GB",
                    Type = "main"
                };

                // The update targets the existing main address by the Id taken from the fetched
                // company.
                companyResult = await _orgClientApi.UpdateCompanyAddressAsync(businessAddressDto, serviceIds.BusinessId, mainAddress.Id);
                if (!companyResult.Succeeded)
                {
                    _logger.LogWarning("Failed to update company address for company {CompanyId}", request.CompanyId);
                    response.Succeeded = false;
                    if (companyResult.Messages != null && companyResult.Messages.Any())
                    {
                        response.Messages?.AddRange(companyResult.Messages);
                    }
                    else
                    {
                        response.Messages?.Add("We couldn't update the company address. Please try again later or contact customer support.");
                    }
                }
            }
        }

        /// <summary>
        /// The check uses case-sensitive string comparison on the name, the five address lines, the
        /// postcode and the telephone, so a local postcode of "AB1 2CD" against a remote "ab1 2cd"
        /// counts as a change. A remote main address with an empty Country also forces an update.
        /// Email, display name and tax number are not compared, so a change to only those is never
        /// sent.
        /// </summary>
        private bool CompanyUpdateIsRequired(CompanyRegistrationDetails companyService, BusinessAddressDto mainAddress, BusinessInfoResultDto serviceCompanyService, string companyName)
        {
            return serviceCompanyService.Business.Name != companyName ||
                   mainAddress.Line1 != companyService.Line1 ||
                   mainAddress.Line2 != companyService.Line2 ||
                   mainAddress.City != companyService.Line3 ||
                   mainAddress.State != companyService.Line4 ||
                   mainAddress.County != companyService.Line5 ||
                   mainAddress.PostCode != companyService.Postcode ||
                   serviceCompanyService.Business.Telephone != companyService.Telephone ||
                   string.IsNullOrEmpty(mainAddress.Country);
        }
    }
}
