/*
 * MediatR request carrying the consent type to record, answered by SetConsentStatusResponse.
 */
using MediatR;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class SetConsentStatusRequest : IRequest<SetConsentStatusResponse>
    {
        public WageVerificationConsentType ConsentType { get; set; }
    }
}
