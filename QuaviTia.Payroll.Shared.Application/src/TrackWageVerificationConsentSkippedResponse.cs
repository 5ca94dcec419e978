/*
 * Outcome of recording the skipped-consent event, holding only the base flag and messages.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class TrackWageVerificationConsentSkippedResponse : BaseResponse
    {
    }
}
