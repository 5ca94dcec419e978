/*
 * Upload window code-behind that exposes a wait message read from resources and lays out the
 * documents grid once its data loads. On each activation the window briefly becomes topmost to
 * come to the front, then drops topmost and takes focus. After loading, the status and filename
 * columns share the spare width and the other columns fit their content.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Druid.MVVM.WPF.View;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using UK.Payroll.Common.Theme;
using Common.UI.Helpers;
using System.Windows;
using System.Windows.Input;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for UploadEmployeeDocumentsView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class UploadEmployeeDocumentsView : BaseWindow
    {
        public string PleaseWaitText => ResourceHelper.GetString("UploadingDocumentsWaitText");

        public UploadEmployeeDocumentsView()
        {
            InitializeComponent();
        }

        protected override void OnActivated(EventArgs e)
        {
            Topmost = true;
            base.OnActivated(e);
            Topmost = false;
            Focus();
        }

        /// <summary>
        /// The command requery runs even when the sender is not a RadGridView.
        /// </summary>
        private void DocumentsGrid_OnDataLoaded(object sender, EventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid != null)
            {
                foreach (GridViewColumn column in grid.Columns)
                {
                    if (column.Name == "StatusColumn" || column.Name == "FilenameColumn")
                    {
                        // Each of the two named columns takes a 1-star share, so together they
                        // split the remaining width equally.
                        column.Width = new GridViewLength(1, GridViewLengthUnitType.Star);
                    }
                    else
                    {
                        column.Width = new GridViewLength(1, GridViewLengthUnitType.Auto);
                    }
                }
            }            
            // Makes WPF re-evaluate CanExecute on commands, so buttons reflect the newly loaded
            // rows.
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
