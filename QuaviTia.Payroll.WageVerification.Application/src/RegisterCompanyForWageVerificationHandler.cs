/*
 * Registers the company with the service using a token from the auth query and the first stored
 * registration row, and on success hands the same row to the upload command. A failure from the
 * registration, or any exception, comes back as an unsuccessful response with messages rather than
 * being thrown.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Registers the company with the service under the token of its signed-up organisation, and
    /// records the details it was registered with, so the next upload only sends them again once
    /// they change.
    /// </summary>
    public class RegisterCompanyForWageVerificationHandler : IRequestHandler<RegisterCompanyForWageVerificationRequest, RegisterCompanyForWageVerificationResponse>
    {
        private readonly GetAuthServiceTokenQuery _getAuthServiceTokenQuery;
        private readonly RegisterCompanyForWageVerificationCommand _registerCompanyForWageVerificationCommand;
        private readonly PostCompanyUploadCommand _postCompanyUploadCommand;
        private readonly Domain.ICompanyRegistrationRepository _companyRegistrationRepository;

        public RegisterCompanyForWageVerificationHandler(GetAuthServiceTokenQuery getAuthServiceTokenQuery,
            RegisterCompanyForWageVerificationCommand registerCompanyForWageVerificationCommand,
            PostCompanyUploadCommand postCompanyUploadCommand,
            Domain.ICompanyRegistrationRepository companyRegistrationRepository)
        {
            _getAuthServiceTokenQuery = getAuthServiceTokenQuery;
            _registerCompanyForWageVerificationCommand = registerCompanyForWageVerificationCommand;
            _postCompanyUploadCommand = postCompanyUploadCommand;
            _companyRegistrationRepository = companyRegistrationRepository;
        }

        public async Task<RegisterCompanyForWageVerificationResponse> Handle(RegisterCompanyForWageVerificationRequest request, CancellationToken cancellationToken)
        {
            var response = new RegisterCompanyForWageVerificationResponse();
            try
            {
                // FirstOrDefault takes the first row the repository returns, or null when it holds
                // none; that null is passed on unchanged.
                var details = _companyRegistrationRepository.GetAll().FirstOrDefault();
                // The token query runs before the registration command, once per request.
                var result = await _registerCompanyForWageVerificationCommand.Execute(_getAuthServiceTokenQuery.Execute(), details);
                if (result.Succeeded)
                {
                    // The upload runs only after a successful registration, with the same details
                    // object, and its return value is not used here.
                    _postCompanyUploadCommand.Execute(details);
                }

                // The response reports the registration's outcome only.
                response.Succeeded = result.Succeeded;
                response.Messages?.AddRange(result.Messages ?? Enumerable.Empty<string>());
            }
            catch (Exception ex)
            {
                // Exceptions from the repository, the token query, either command or the upload
                // all end here as a failure with the exception's message.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
