using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace QuaviTia.Payroll.UI.Import.Views
{
    /// <summary>
    /// The successful import view.
    /// </summary>
    public partial class SuccessfulImportView : UserControl
    {
        #region Constructors
        /// <summary>
        /// The default constructor.
        /// </summary>
        public SuccessfulImportView() => InitializeComponent();
        #endregion

        #region Methods

        #region UserControl_Loaded
        /// <summary>
        /// The user controls loaded event. Used to set the keyboard focus to the OK button
        /// </summary>
        /// <param name="sender">The user control.</param>
        /// <param name="e">The routed events argument.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) => Dispatcher.BeginInvoke(new System.Action(()
            => Keyboard.Focus(FinishCommand)), DispatcherPriority.Input);
        #endregion

        #endregion
    }
}
