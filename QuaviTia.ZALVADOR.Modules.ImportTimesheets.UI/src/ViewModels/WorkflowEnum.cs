/*
 * The workflow kinds; only historical payslip upload is defined.
 */
namespace ImportTimesheets.UI.ViewModels
{
    public enum WorkflowEnum
    {
        UploadHistoricalPayslips
    }
}
