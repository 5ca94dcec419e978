/*
 * Fetches an access token for the company stored in the watermark data and returns the token
 * string, or an empty string on any failure. A 401 or 403 response from the auth service, whether
 * thrown directly or inside an AggregateException, resets the company's consent status to
 * EmployerPending through SetCompanyConsentCommand.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.Extensions.Logging;
using Sage.AuthService.Client.Library.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetAuthServiceTokenQuery : AuthServiceUseCase, IBaseQuery
    {
        private readonly GetWatermarkCompanyQuery _watermarkCompanyQuery;
        private readonly ILogger _logger;
        private readonly SetCompanyConsentCommand _setCompanyConsentCommand;

        public GetAuthServiceTokenQuery(ApiWrapperFactory apiWrapperFactory, ILogger<GetAuthServiceTokenQuery> logger, GetWatermarkCompanyQuery watermarkCompanyQuery, SetCompanyConsentCommand setCompanyConsentCommand) : base(apiWrapperFactory)
        {
            _watermarkCompanyQuery = watermarkCompanyQuery;
            // The cast gives both operands the common type ILogger. A missing logger falls back to
            // NullLogger, so the logging calls need no null check.
            _logger = (ILogger)logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
            _setCompanyConsentCommand = setCompanyConsentCommand;
        }

        public virtual string Execute()
        {
            WatermarkCompany employer = null;
            try
            {
                employer = _watermarkCompanyQuery.Execute();
                // Logs only whether a signing key exists, never its value.
                _logger.LogInformation("Requesting STS token. SigningKeyPresent={SigningKeyPresent}", !string.IsNullOrEmpty(employer?.STSSigningKey));
                // A null employer makes this throw NullReferenceException, which the general catch
                // logs before the empty string is returned.
                return _api.GetAccessToken(employer.STSOrganisationId, employer.STSCompanyId).token;
            }
            catch (WebException webException)
            {
                _logger.LogError(webException, "Failed to get auth service token for company {CompanyId}", employer?.Id);
                HandleWebException(webException);
            }
            catch (AggregateException aggEx)
            {
                _logger.LogError(aggEx, "Failed to get auth service token for company {CompanyId}", employer?.Id);
                // Flatten unwraps nested aggregates, so web exceptions at any depth reach
                // HandleWebException; other inner exceptions are only logged.
                foreach (var ex in aggEx.Flatten().InnerExceptions.Where(x => x is WebException))
                {
                    HandleWebException((WebException) ex);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get auth service token for company {CompanyId}", employer?.Id);
            }

            return string.Empty;
        }

        private void HandleWebException(WebException ex)
        {
            // Only HTTP error responses carry a status code; timeouts and connection failures do
            // not touch consent.
            if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response is HttpWebResponse response)
            {
                // Disposes the response once its status has been read.
                using (response)
                {
                    if (response.StatusCode == HttpStatusCode.Forbidden ||
                        response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        _logger.LogError(ex, "Unauthorized access for company, resetting consent");
                        _setCompanyConsentCommand?.Execute(Convert.ToInt16(WageVerificationConsentType.EmployerPending));
                    }
                }
            }
        }
    }
}
