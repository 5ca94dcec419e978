/*
 * Two stages, numbered 0 and 1, whose Descriptions repeat their member names.
 */
using System.ComponentModel;

namespace ED.UI.ViewModels
{
    public enum CurrentPayslipsStageEnum
    {
        [Description("UploadCurrentPayslips")]
        UploadCurrentPayslips = 0,
        [Description("EmailResolution")]
        EmailResolution = 1,
    }
}
