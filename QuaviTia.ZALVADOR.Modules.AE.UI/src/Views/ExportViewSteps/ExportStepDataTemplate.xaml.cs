using AE.UI.ViewModels;
using Common.UI.Steps;
using Telerik.Windows.Controls;

namespace AE.UI.Views.ExportViewSteps
{
    /// <summary>
    /// The Data template each "step" of the export pipeline is wrapped in.
    /// See LegislationStructure.UI.Views.LegislationViewSteps.TemplateModelSelector and Common.UI.Steps.StepDataTemplate
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ExportStepDataTemplate : StepDataTemplate<ExportStepsEnum>
    {
    }
}
