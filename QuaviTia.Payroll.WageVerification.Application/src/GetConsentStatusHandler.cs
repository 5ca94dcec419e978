/*
 * Answers a MediatR request with the company's consent status from watermark data, converting the
 * stored short to the domain enum. The handler completes synchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetConsentStatusHandler : IRequestHandler<GetConsentStatusRequest, GetConsentStatusResponse>
    {
        private readonly GetWatermarkCompanyQuery _watermarkCompanyQuery;

        public GetConsentStatusHandler(GetWatermarkCompanyQuery watermarkCompanyQuery)
        {
            _watermarkCompanyQuery = watermarkCompanyQuery;
        }

        public Task<GetConsentStatusResponse> Handle(GetConsentStatusRequest request, CancellationToken cancellationToken)
        {
            var response = new GetConsentStatusResponse();
            try
            {
                // Any failure, including no company being returned, leaves Succeeded false and
                // records the exception message.
                response.ConsentType = (Domain.WageVerificationConsentType)_watermarkCompanyQuery.Execute().ConsentStatus;
                response.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                response.Succeeded = false;
                // If Messages is null, the message is dropped.
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
