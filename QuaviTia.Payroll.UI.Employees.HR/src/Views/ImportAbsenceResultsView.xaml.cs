/*
 * Code-behind for a WPF user control that loads its XAML and, once loaded, moves keyboard focus to
 * CloseCommand.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class ImportAbsenceResultsView : UserControl
    {
        public ImportAbsenceResultsView()
        {
            InitializeComponent();
        }

        #region Keyboard focus handling

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Queuing at Input priority lets already-queued, higher-priority work such as
            // rendering finish before focus is set.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Keyboard.Focus(CloseCommand)));
        }

        #endregion
    }
}
