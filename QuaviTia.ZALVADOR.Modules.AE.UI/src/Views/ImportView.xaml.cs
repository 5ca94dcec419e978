/*
 * Code-behind for the import view. The constructor loads the XAML content, and a hyperlink click
 * handler stops the click event from propagating.
 */
using AE.UI.ViewModels;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for ImportView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ImportView : BaseView
    {
        public ImportView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marking the routed event as handled stops it from bubbling up to parent elements.
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
