/*
 * Steps of the import wizard, numbered from 1. Only Review lacks the ImplicitStep attribute.
 */
using System.ComponentModel;
using Common.UI.Steps;

namespace AE.UI.ViewModels
{
    public enum ImportStepsEnum
    {
        [ImplicitStep]
        [Description("Choose provider")]
        ChooseProvider = 1,

        [ImplicitStep]
        [TransientStep]
        [Description("Import")]
        Import = 2,

        [Description("Review")]
        Review = 3
    }
}
