/*
 * Records a revoked consent through the consent command, then sends a settings patch to the
 * service under a token from the auth query, reporting either step's failure in the response.
 * Because of this order the service is only told after the local record has changed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Withdraws the company's consent: it is recorded as revoked, then the service is told the
    /// company has opted out, which also clears the periods recorded as sent.
    /// </summary>
    public class RevokeConsentStatusHandler : IRequestHandler<RevokeConsentStatusRequest, RevokeConsentStatusResponse>
    {
        private readonly SetCompanyConsentCommand _setCompanyConsentCommand;
        private readonly GetAuthServiceTokenQuery _getAuthServiceTokenQuery;
        private readonly PatchCompanyWageVerificationSettingsCommand _patchCompanyWageVerificationSettingsCommand;

        public RevokeConsentStatusHandler(SetCompanyConsentCommand setCompanyConsentCommand,
            GetAuthServiceTokenQuery getAuthServiceTokenQuery,
            PatchCompanyWageVerificationSettingsCommand patchCompanyWageVerificationSettingsCommand)
        {
            _setCompanyConsentCommand = setCompanyConsentCommand;
            _getAuthServiceTokenQuery = getAuthServiceTokenQuery;
            _patchCompanyWageVerificationSettingsCommand = patchCompanyWageVerificationSettingsCommand;
        }

        public async Task<RevokeConsentStatusResponse> Handle(RevokeConsentStatusRequest request, CancellationToken cancellationToken)
        {
            var response = new RevokeConsentStatusResponse();
            try
            {
                // The enum's numeric value is converted to a short for the command; a false result
                // stops here with a fixed message, so the service is not called when the local
                // update fails.
                if (!_setCompanyConsentCommand.Execute(Convert.ToInt16(WageVerificationConsentType.Revoked)))
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Could not update the consent status");
                    return response;
                }

                // If this patch fails, the consent stays recorded as revoked; the response then
                // carries the service's failure and its messages.
                var result = await _patchCompanyWageVerificationSettingsCommand.Execute(_getAuthServiceTokenQuery.Execute());
                response.Succeeded = result.Succeeded;
                response.Messages?.AddRange(result.Messages ?? Enumerable.Empty<string>());
            }
            catch (Exception ex)
            {
                // Exceptions from either step, including the conversion, end here.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
