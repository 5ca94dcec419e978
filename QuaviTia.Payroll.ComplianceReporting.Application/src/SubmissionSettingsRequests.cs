/*
 * Parameterless MediatR requests that select either the settings validity check or the settings
 * fetch.
 */
using MediatR;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    public class AreSubmissionsSettingsValidRequest : IRequest<AreSubmissionsSettingsValidResponse>
    {
    }

    public class GetSubmissionSettingsRequest : IRequest<GetSubmissionSettingsResponse>
    {
    }
}
