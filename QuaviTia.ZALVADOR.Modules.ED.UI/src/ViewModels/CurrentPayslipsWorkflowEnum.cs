/*
 * Single-member enum; UploadCurrentPayslips is its only value, zero.
 */
namespace ED.UI.ViewModels
{
    public enum CurrentPayslipsWorkflowEnum
    {
        UploadCurrentPayslips = 0
    }
}
