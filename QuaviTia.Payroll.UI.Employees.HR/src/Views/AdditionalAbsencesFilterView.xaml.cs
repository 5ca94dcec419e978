/*
 * Code-behind for a WPF user control that loads its XAML and, once loaded, moves keyboard focus to
 * SubmittedCheckBox.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class AdditionalAbsencesFilterView : UserControl
    {
        public AdditionalAbsencesFilterView()
        {
            InitializeComponent();
        }

        #region Keyboard focus handling

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Focus is queued at Input priority so it runs after higher-priority dispatcher work
            // such as rendering, not inside the Loaded handler itself.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Keyboard.Focus(SubmittedCheckBox)));
        }

        #endregion
    }
}
