using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting.Attributes;
using ImportTimesheets.DomainServices;
using ImportTimesheets.DomainServices.Specifications;

namespace ImportTimesheets.DomainServices.Services
{
    /// <summary>
    /// The Import Timesheets DomainService.
    /// </summary>
    [CheckedForSdkCompatibility(SdkCompatibility.V1)]
    public class TimesheetsDomainService : BaseDomainService
    {

    }
}
