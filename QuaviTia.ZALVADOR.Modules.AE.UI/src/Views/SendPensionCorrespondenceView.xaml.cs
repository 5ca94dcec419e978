using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Forms;
using AE.UI.Helpers;
using AE.UI.ViewModels;
using AE.UI.Wrappers;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Telerik.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for the SendPensionCorrespondenceView class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class SendPensionCorrespondenceView : BaseView
    {
        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of the <see cref="T:AE.UI.Views.SendPensionCorrespondenceView"/> class.
        /// </summary>
        public SendPensionCorrespondenceView()
        {
            this.InitializeComponent();
            // Subscribed here and removed on first run, so the selection synchroniser is created
            // only once, after DataContext is available.
            this.Loaded += this.SendPensionCorrespondenceView_Loaded;
        }

        /// <summary>
        /// Handles the Loaded event of the SendPensionCorrespondenceView control.
        /// We need this so we can ensure that the Window's DataContext has been set and we can get at the ViewModel
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="T:System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void SendPensionCorrespondenceView_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= this.SendPensionCorrespondenceView_Loaded;

            // This code synchronises the list of selected items between the RadGridView and the ViewModel.
            new GridViewModelSelectionSynchroniser(this.EmployeeGrid, (this.DataContext as ISelectedItemsViewModel));
        }

        /// <summary>
        /// Handles when on the Click event of the hyperlink.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Every failed check falls through silently: a non-Hyperlink sender, a null or
            // non-wrapper parameter, no native window or no view model all end with no preview.
            if (sender is Hyperlink hyperlink)
            {
                var commandParameter = hyperlink.CommandParameter;
                if (commandParameter != null)
                {
                    if (commandParameter is EmployeeCorrespondenceWrapper wrapper)
                    {
                        // The preview takes a list, so the single row's wrapper is wrapped in a
                        // one-item list.
                        List<EmployeeCorrespondenceWrapper> wrappers = new List<EmployeeCorrespondenceWrapper> { wrapper };

                        // The preview is only attempted when a native owner window is found;
                        // otherwise the click does nothing.
                        var nativeWindow = Win32Helper.GetNativeWindow();

                        if (nativeWindow != null)
                        {
                            // This is a direct cast, so a DataContext of any other type throws
                            // InvalidCastException; the null check only covers an unset
                            // DataContext.
                            var sendPensionCorrespondenceViewModel = (SendPensionCorrespondenceViewModel)this.DataContext;
                            if (sendPensionCorrespondenceViewModel != null)
                            {
                                sendPensionCorrespondenceViewModel.DoPreview(wrappers, nativeWindow);
                            }
                        }
                    }
                }
            }

            // Marking the event handled stops the click from bubbling to the grid row, even when
            // no preview ran.
            e.Handled = true;
        }

        /// <summary>
        /// Prevents the pending toggle button from being unchecked by a click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void PendingToggleButton_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender is RadToggleButton toggleButton)
            {
                // Swallowing the press only while checked means a click can check the button but
                // never uncheck it; it is cleared only by code elsewhere.
                if (toggleButton.IsChecked.GetValueOrDefault())
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Prevents the historic toggle button from being unchecked by a click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void HistoricToggleButton_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (sender is RadToggleButton toggleButton)
            {
                if (toggleButton.IsChecked.GetValueOrDefault())
                {
                    e.Handled = true;
                }
            }
        }
    }
}
