/*
 * Window with no minimise button that hosts one child view at a time in OrganiseDataContent.
 */
using Common.UI.Helpers;
using Common.UI.Messaging;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.Views
{
    public partial class OrganiseDataView : BaseWindow
    {

        public OrganiseDataView()
        {
            InitializeComponent();
        }

        protected override void OnSourceInitialized(System.EventArgs e)
        {
            // Runs once the window's native handle exists, before the base handler raises
            // SourceInitialized.
            this.DisableMinimizeButton();
            base.OnSourceInitialized(e);
        }

        public override void ShowChild(IView view)
        {
            // Views that are not Controls are ignored, and the current content stays.
            if (view is System.Windows.Controls.Control)
            {
                OrganiseDataContent.Content = view as System.Windows.Controls.Control;
            }
        }

    }
}
