/*
 * Request with no parameters asking for the skipped-consent event to be recorded.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class TrackWageVerificationConsentSkippedRequest : IRequest<TrackWageVerificationConsentSkippedResponse>
    {
    }
}
