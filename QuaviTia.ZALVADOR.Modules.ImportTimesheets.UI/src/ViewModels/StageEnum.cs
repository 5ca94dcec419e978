/*
 * Three stages in declared order; each Description repeats its member name.
 */
using System.ComponentModel;

namespace ImportTimesheets.UI.ViewModels
{
    public enum StageEnum
    {
        [Description("SelectDateRange")] SelectDateRange,
        [Description("SelectEmployees")] SelectEmployees,
        [Description("UploadSummary")] UploadSummary
    }
}
