/*
 * Code-behind for a user control that puts keyboard focus on SubmittedCheckBox once the control
 * has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Import.Views
{
    public partial class AdditionalAbsencesFilterView : UserControl
    {
        public AdditionalAbsencesFilterView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focusing is queued at Input priority, so it runs after dispatcher work already
            // queued at higher priority.
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                Keyboard.Focus(SubmittedCheckBox);
            }), DispatcherPriority.Input);
        }
    }
}
