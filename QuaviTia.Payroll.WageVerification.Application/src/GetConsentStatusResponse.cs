/*
 * Response that reports a consent type alongside the success flag and messages inherited from
 * BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetConsentStatusResponse : BaseResponse
    {
        public WageVerificationConsentType ConsentType { get; set; }
    }
}
