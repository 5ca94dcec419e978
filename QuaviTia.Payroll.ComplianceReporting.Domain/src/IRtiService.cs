/*
 * Defines submitting an FPS and returning its outcome as an RtiSubmissionResult.
 */
namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public interface IRtiService
    {
        RtiSubmissionResult SubmitFps(FpsSubmissionArgs fpsSubmissionArgs);
    }
}
