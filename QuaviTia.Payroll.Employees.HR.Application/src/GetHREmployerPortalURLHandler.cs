/*
 * Builds an HTTPS link to the HR employer portal for a MediatR request. Handle checks the request,
 * company id, HR host name and authentication token in turn, and on the first one missing it logs
 * a warning and returns a failed response. It then reads the first ServiceIds record and stops if
 * there is none or its AccountId is empty. On success it combines the request's host name with a
 * fixed path and adds a tid query parameter when the repository yields a non-empty tenant id. Any
 * exception after validation becomes a failed response carrying the exception message.
 */
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetHREmployerPortalURLHandler : IRequestHandler<GetHREmployerPortalURLRequest, GetHREmployerPortalURLResponse>
    {
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// Both dependencies are required, so a missing logger or repository fails at construction
        /// rather than on the first request.
        /// </summary>
        public GetHREmployerPortalURLHandler(ILogger logger, IServiceIdsRepository serviceIdsRepository)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        public async Task<GetHREmployerPortalURLResponse> Handle(GetHREmployerPortalURLRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHREmployerPortalURLHandler), "Request must not be null.");
                return BaseResponse.Fail<GetHREmployerPortalURLResponse>(
                    "Request must not be null.");
            }

            // IsNullOrWhiteSpace also rejects values made only of spaces, so a company id of "   "
            // fails here.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHREmployerPortalURLHandler), "CompanyId must not be null or empty.");
                return BaseResponse.Fail<GetHREmployerPortalURLResponse>(
                    "CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.HrHostname))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHREmployerPortalURLHandler), "HR Hostname must not be null or empty.");
                return BaseResponse.Fail<GetHREmployerPortalURLResponse>(
                    "HR Hostname must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}",
                    nameof(GetHREmployerPortalURLHandler), "AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetHREmployerPortalURLResponse>(
                    "AuthenticationToken must not be null or empty.");
            }

            try
            {
                await Task.Run(() => Task.Delay(1));

                // Only the first record is consulted. An empty repository gives null, which the
                // next check turns into the "Failed to get AccountId" response.
                ServiceIds serviceIds = _serviceIdsRepository.GetAll().FirstOrDefault();

                if (serviceIds == null || serviceIds.AccountId == Guid.Empty)
                {
                    _logger.LogWarning("Failed to retrieve AccountID from ServiceIds record while updating company {CompanyId}", request.CompanyId);
                    return new GetHREmployerPortalURLResponse { Succeeded = false, Messages = new List<string> { "Failed to get AccountId" } };
                }

                // The tenant id comes from a separate repository call, not from the ServiceIds
                // record read above, so it can be empty even when AccountId is set.
                Guid tenantId = _serviceIdsRepository.GetTenantId();

                // The UriBuilder constructor that takes a scheme and host leaves the port at its
                // default, so the finished URL carries no explicit port.
                UriBuilder uriBuilder = new UriBuilder("https", request.HrHostname)
                {
                    Path = "services/sage/employer-cloud-id",
                };

                // An empty tenant id leaves the query out entirely rather than sending
                // tid=00000000-0000-0000-0000-000000000000.
                if (tenantId != Guid.Empty)
                {
                    // The Guid is formatted in its default hyphenated 36-character form, and
                    // UriBuilder supplies the leading question mark.
                    uriBuilder.Query = $"tid={tenantId}";
                }

                return new GetHREmployerPortalURLResponse { Succeeded = true, HrUrl = uriBuilder.Uri.ToString() };
            }
            catch (Exception e)
            {
                // Exceptions from the repository or from building the Uri, such as a host name
                // UriBuilder rejects, end here and are reported rather than rethrown.
                _logger.LogError(e, "Error occurred while getting HR Employer Portal URL");
                return new GetHREmployerPortalURLResponse { Succeeded = false, Messages = new List<string> { e.Message } };
            }
        }
    }
}
