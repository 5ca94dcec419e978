/*
 * Stores the consent type from the request through the consent command and reports whether it
 * succeeded.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Records the company's consent choice.
    /// </summary>
    public class SetConsentStatusHandler : IRequestHandler<SetConsentStatusRequest, SetConsentStatusResponse>
    {
        private readonly SetCompanyConsentCommand _setCompanyConsentCommand;

        public SetConsentStatusHandler(SetCompanyConsentCommand setCompanyConsentCommand)
        {
            _setCompanyConsentCommand = setCompanyConsentCommand;
        }

        /// <summary>
        /// Runs synchronously and wraps the response in a completed task; the cancellation token is
        /// not used.
        /// </summary>
        public Task<SetConsentStatusResponse> Handle(SetConsentStatusRequest request, CancellationToken cancellationToken)
        {
            var response = new SetConsentStatusResponse();
            try
            {
                // A consent value outside the Int16 range makes the conversion throw, which is
                // caught below.
                response.Succeeded = _setCompanyConsentCommand.Execute(Convert.ToInt16(request.ConsentType));
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
