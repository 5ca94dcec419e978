/*
 * Supplies step templates keyed by StageEnum. The selector defers to the base step selector and
 * substitutes NotImplementedDataTemplate when that returns null, and WorkflowDataTemplate fixes
 * the generic step template to StageEnum.
 */
using System.Windows;
using System.Windows.Controls;
using Common.UI.Steps;
using Common.UI.Workflow.WorkflowModel;

namespace AE.HillValley.UserControls
{
  public class WorkflowStepTemplateSelector : StepWrapperDataTemplateSelector<StageEnum>
  {
    public DataTemplate NotImplementedDataTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
			var template = base.SelectTemplate(item, container);

			if (template == null)
				template = NotImplementedDataTemplate;

      return template;
    }


  }

  public class WorkflowDataTemplate : StepDataTemplate<StageEnum>
  {

  }
}
