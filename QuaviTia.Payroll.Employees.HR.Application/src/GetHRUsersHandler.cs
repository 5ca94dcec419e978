/*
 * Fetches the HR users for the account in the service-id store by calling an org client API with
 * the caller's token. Handle rejects a null request, a blank company id or a blank token, logging
 * a warning and returning a failed response. It then takes the first ServiceIds record and
 * requires a non-empty AccountId. That record's BusinessId and AccountId go to GetHRUsersAsync
 * with the token. A failed API result is reported with a fixed message, a successful one returns
 * the API's user collection, and exceptions become failed responses carrying their message.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving HR users based on a <see cref="GetHRUsersRequest"/>.
    /// </summary>
    public class GetHRUsersHandler : IRequestHandler<GetHRUsersRequest, GetHRUsersResponse>
    {
        private readonly IOrgClientApi _orgClientApi;
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// The three stored dependencies are null-checked here, so construction fails instead of a
        /// later request.
        /// </summary>
        public GetHRUsersHandler(IServiceIdsRepository serviceIdsRepository, IOrgClientApi orgClientApi, ISessionSettings sessionSettings, ILogger logger)
        {
            _orgClientApi = orgClientApi ?? throw new ArgumentNullException(nameof(orgClientApi));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        public async Task<GetHRUsersResponse> Handle(GetHRUsersRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHRUsersHandler), "Request must not be null.");
                return BaseResponse.Fail<GetHRUsersResponse>(
                    "Request must not be null.");
            }

            // CompanyId is validated and used in log messages, but it is not sent to the API. The
            // users are chosen by the ServiceIds record.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHRUsersHandler), "CompanyId must not be null or empty.");
                return BaseResponse.Fail<GetHRUsersResponse>(
                    "CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHRUsersHandler), "AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetHRUsersResponse>(
                    "AuthenticationToken must not be null or empty.");
            }

            try
            {
                // Only the first ServiceIds record is used. An empty store yields null and the
                // "Failed to get AccountId" response.
                ServiceIds serviceIds = _serviceIdsRepository.GetAll().FirstOrDefault();

                if (serviceIds == null || serviceIds.AccountId == Guid.Empty)
                {
                    _logger.LogWarning("Failed to retrieve AccountID from ServiceIds record while updating company {CompanyId}", request.CompanyId);
                    return new GetHRUsersResponse { Succeeded = false, Messages = new List<string> { "Failed to get AccountId" } };
                }

                // The token from the request is passed through unchanged, and the business and
                // account ids come from the stored record rather than the request.
                IResult<ICollection<HRUser>> hrUsers = await _orgClientApi.GetHRUsersAsync(serviceIds.BusinessId, serviceIds.AccountId, request.AuthenticationToken);

                // Any detail in the failed result is dropped, and the caller receives only the
                // fixed "Failed to get HR users" message.
                if (!hrUsers.Succeeded)
                {
                    _logger.LogWarning("Failed to get HR users.");
                    return new GetHRUsersResponse { Succeeded = false, Messages = new List<string> { "Failed to get HR users" } };
                }

                _logger.LogInformation("Successfully retrieved HR users.");

                // The API's Data collection is handed to the response as it is, without filtering
                // or copying.
                return new GetHRUsersResponse { Succeeded = true, HRUsers = hrUsers.Data };
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error occurred while getting HR Users");
                return new GetHRUsersResponse { Succeeded = false, Messages = new List<string> { e.Message } };
            }
        }
    }
}
