/*
 * Passes the request's token to the settings command and turns its outcome, or any exception it
 * throws, into a response, so the caller gets a response object rather than an exception from the
 * command.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Tells the service whether the company takes part, from its stored consent, with the token
    /// the request carries.
    /// </summary>
    public class PatchCompanyWageVerificationStatusHandler : IRequestHandler<PatchWageVerificationStatusRequest, PatchWageVerificationStatusResponse>
    {
        private readonly PatchCompanyWageVerificationSettingsCommand _patchCompanyWageVerificationSettingsCommand;

        public PatchCompanyWageVerificationStatusHandler(PatchCompanyWageVerificationSettingsCommand patchCompanyWageVerificationSettingsCommand)
        {
            _patchCompanyWageVerificationSettingsCommand = patchCompanyWageVerificationSettingsCommand;
        }

        public async Task<PatchWageVerificationStatusResponse> Handle(PatchWageVerificationStatusRequest request, CancellationToken cancellationToken)
        {
            var response = new PatchWageVerificationStatusResponse();
            try
            {
                // The token is used exactly as the request carries it, with no call to an auth
                // token query.
                var result = await _patchCompanyWageVerificationSettingsCommand.Execute(request.Token);
                response.Succeeded = result.Succeeded;
                // A null message list from the command adds nothing, and a response without a list
                // drops the messages.
                response.Messages?.AddRange(result.Messages ?? Enumerable.Empty<string>());
            }
            catch (Exception ex)
            {
                // The failed response carries only the exception's message.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
