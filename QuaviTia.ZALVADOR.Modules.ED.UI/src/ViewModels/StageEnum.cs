/*
 * Three stages numbered 0 to 2, each with a Description matching its member name.
 */
using System.ComponentModel;

namespace ED.UI.ViewModels
{
    public enum StageEnum
    {
        [Description("SelectDateRange")]
        SelectDateRange = 0,
        [Description("SelectEmployees")]
        SelectEmployees = 1,
        [Description("UploadSummary")]
        UploadSummary = 2
    }
}
