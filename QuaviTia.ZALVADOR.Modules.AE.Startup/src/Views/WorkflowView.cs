/*
 * User control that shows a child view in WorkflowContent; ShowChild ignores views that are not
 * Controls and keeps the current content.
 */
using Common.UI.Messaging;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

namespace AE.HillValley.Views
{
    public partial class WorkflowView : BaseUserControl
    {
        public WorkflowView()
        {
            this.InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            if (view is System.Windows.Controls.Control)
            {
                WorkflowContent.Content = view;
            }
        }
    }
}
