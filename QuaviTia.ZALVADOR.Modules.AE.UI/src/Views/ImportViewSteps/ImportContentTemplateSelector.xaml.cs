using System.Windows;
using AE.UI.ViewModels;
using Common.UI.Steps;

namespace AE.UI.Views.ImportViewSteps
{
    /// <summary>
    /// How the step is selected (template is chosen from the templates defined for this selector).
    /// See Common.UI.Steps.StepWrapperDataTemplateSelector
    /// </summary>
    public class ImportContentTemplateSelector : StepWrapperDataTemplateSelector<ImportStepsEnum>
    {
    }
}
