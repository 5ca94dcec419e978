/*
 * Code-behind for the single opt-in view. It lets the user pick a file and records that file's
 * path as an opt-in attachment on the view model's employee.
 */
using AE.UI.ViewModels;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for OptInSingleView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class OptInSingleView : BaseView
    {
        public OptInSingleView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Skips the dialog when ViewModel is not an OptInSingleViewModel; a null path from the
        /// helper adds nothing.
        /// </summary>
        private void AttachmentButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = ViewModel as OptInSingleViewModel;

            if (viewModel != null)
            {
                string filePath = OpenFileDialogHelper.ShowOpenFileDialog();

                if (filePath != null)
                {
                    viewModel.Employee.AddOptInAttachmentPath(filePath);
                }
            }
        }
    }
}
