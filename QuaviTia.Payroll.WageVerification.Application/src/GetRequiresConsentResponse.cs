/*
 * Response exposing a RequiresConsent boolean in addition to the BaseResponse fields.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetRequiresConsentResponse : BaseResponse
    {
        public bool RequiresConsent { get; set; }
    }
}
