using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using AE.UI.ViewModels;
using AE.UI.Wrappers;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;

namespace AE.UI.Views.ImportViewSteps
{
    /// <summary>
    /// Interaction logic for Import_Step_Review.xaml
    /// </summary>
    public partial class Import_Step_Review : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Import_Step_Review" /> class.
        /// </summary>

        public Import_Step_Review()
        {
            this.InitializeComponent();

            this.Loaded += this.Import_Step_Review_Loaded;
            this.Unloaded += this.Import_Step_Review_Unloaded;

        }

        private ImportViewModel ViewModel => this.DataContext as ImportViewModel;

        private void Import_Step_Review_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null)
            {
                // DataContext is read on each Loaded rather than stored, so the subscription
                // follows whatever view model is current when the step is shown.
                this.ViewModel.EmployeeImported += this.ViewModel_EmployeeImported;
            }
        }

        private void Import_Step_Review_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.ViewModel != null)
            {
                // Unsubscribing on Unloaded keeps the view model from holding this control alive
                // or scrolling a grid that is no longer shown. If DataContext changed while
                // loaded, this unsubscribes from the new view model and the old subscription
                // stays.
                this.ViewModel.EmployeeImported -= this.ViewModel_EmployeeImported;
            }
        }

        private void ViewModel_EmployeeImported(object sender, EmployeeImportEventArgs e)
        {
            this.ScrollEmployeeIntoView(e.Employee);
        }

        /// <summary>
        /// Scrolls the given employee into view
        /// </summary>
        public void ScrollEmployeeIntoView(ImportEmployeeWrapper employee)
        {
            // Brings the row for the employee just imported into view so import progress stays
            // visible.
            this.EmployeeImportGrid.ScrollIntoView(employee);
        }

        /// <summary>
        /// Handles the Click event of the ImportedButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void ImportedButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The two toggle buttons act as a pair: checking one clears the other. Any failure
                // is shown as an error dialog and is not rethrown.
                this.ErrorButton.IsChecked = false;
            }
            catch (System.Exception ex)
            {
                // The dialog owner is the parent only if it implements IView; otherwise null is
                // passed.
                IDialogService dialogService = ContainerHelper.Instance.Resolve<IDialogService>();
                dialogService.ShowMessage(this.Parent as IView, new MessageArgs(MessageTypeEnum.Error, "Unexpected error", ex.Message, MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Handles the Click event of the ErrorButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void ErrorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirror of the Imported button: clears the other toggle so only one stays
                // checked.
                this.ImportedButton.IsChecked = false;
            }
            catch (System.Exception ex)
            {
                IDialogService dialogService = ContainerHelper.Instance.Resolve<IDialogService>();
                dialogService.ShowMessage(this.Parent as IView, new MessageArgs(MessageTypeEnum.Error, "Unexpected error", ex.Message, MessageBoxButton.OK));
            }
        }
    }
}
