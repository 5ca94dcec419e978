/*
 * One setup call, LaunchEmployerPortal, which reports its outcome as an IResult.
 */
using SDK.API.Interfaces;
using System.ComponentModel;

namespace ImportTimesheets.AppServices.Interfaces
{
    [Description("Setup Operations")]
    public interface ISetupOperations
    {
        IResult LaunchEmployerPortal();
    }
}
