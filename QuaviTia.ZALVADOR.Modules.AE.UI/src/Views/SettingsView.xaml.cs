/*
 * Code-behind for the settings view, reading its view model from DataContext. One handler hands a
 * focused scheme-override row to the view model with validation off. Another keeps a grid from
 * scrolling badly when a new row is added while grouped.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Druid.MVVM.WPF.ViewModel;
using QuaviTia.SSDP.SLS.Infrastructure;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class SettingsView
    {
        public SettingsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Null whenever DataContext is not a SettingsViewModel.
        /// </summary>
        private ViewModels.SettingsViewModel ViewModel { get { return this.DataContext as ViewModels.SettingsViewModel; } }

        private void groupByCombo_GotFocus(object sender, RoutedEventArgs e)
        {
            // The focused combo's DataContext is its grid row's override wrapper; validation is
            // switched off on it before it becomes the view model's selected default override.
            var editor = ((FrameworkElement)sender).DataContext as AECommon.Wrappers.PensionSchemeOverrideWrapper;
            editor.EnableValidation(false);

            ViewModel.SelectedDefaultSchemeOverride = editor;

        }

        //used in order to get around the grid scrolling down when adding a new item while in groups
        private void OverridesGrid_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            GridViewDataControl grid = e.OwnerGridViewItemsControl;
            // The count check keeps an empty grid from reaching Items[-1]; with 5 items it scrolls
            // to Items[4] in the last column, then selects that row's GridViewRow once it is
            // shown.
            if (grid.Items.Count > 0)
                grid.ScrollIntoViewAsync(grid.Items[grid.Items.Count - 1], grid.Columns[grid.Columns.Count - 1],
                    (f) => ((RadRowItem)(f as GridViewRow)).IsSelected = true);
        }
    }
}
