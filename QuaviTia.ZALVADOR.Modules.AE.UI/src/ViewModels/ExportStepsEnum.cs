/*
 * Steps of the export wizard, numbered explicitly from 1 so reordering members keeps their values.
 * Some steps carry the ImplicitStep and TransientStep attributes; every step has a Description for
 * display.
 */
using System.ComponentModel;
using Common.UI.Steps;

namespace AE.UI.ViewModels
{
    public enum ExportStepsEnum
    {
        [ImplicitStep]
        [Description("Choose Provider (To do or Confirm)")]
        ChooseProvider = 1,

        [ImplicitStep]
        [TransientStep]
        [Description("Preview Progress")]
        PreviewProgress = 2,

        [Description("Review")]
        Review = 3,

        [Description("Group Payment Dates")]
        GroupPaymentDates = 4,

        [ImplicitStep]
        [TransientStep]
        [Description("Export Progress")]
        ExportProgress = 5,

        [Description("Export Results")]
        Results = 6,

        [Description("Now Export")]
        NOWExport = 7
    }
}
