/*
 * Workflow window that shows each step by placing the child view in its WorkflowContent host,
 * replacing the previous step.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ED.UI.Views;
using System.Windows.Threading;
using Druid.MVVM.WPF.View;
using ED.UI.Helpers;

namespace ED.UI.Views
{
    public partial class UploadCurrentPayslipsWorkflowView : BaseWindow
    {
        public UploadCurrentPayslipsWorkflowView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null view leaves the current content in place; any other view replaces it.
        /// </summary>
        public override void ShowChild(IView view)
        {
            var control = view as Control;
            if (view != null)
            {
                WorkflowContent.Content = control;
            }
        }
    }
}
