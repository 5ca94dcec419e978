/*
 * Single-member enum; UploadHistoricalPayslips is its only value, zero.
 */
namespace ED.UI.ViewModels
{
    public enum WorkflowEnum
    {
        UploadHistoricalPayslips = 0
    }
}
