/*
 * Code-behind for the single opt-out view; it loads its layout and lets the user pick a file to
 * attach to the view model's employee.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using AE.UI.ViewModels;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class OptOutSingleView
    {
        public OptOutSingleView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing unless the view's ViewModel is an OptOutSingleViewModel, and a null file
        /// name from the dialog adds no attachment.
        /// </summary>
        private void AttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = ViewModel as OptOutSingleViewModel;

            if (vm == null)
                return;

            var fileName = OpenFileDialogHelper.ShowOpenFileDialog();

            if (fileName != null)
                vm.Employee.AddOptOutAttachmentPath(fileName);
        }
    }
}
