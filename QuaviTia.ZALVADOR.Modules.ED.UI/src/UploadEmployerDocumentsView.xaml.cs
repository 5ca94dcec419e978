/*
 * Window code-behind with the same shape as the employee upload view: a resource-based wait
 * message, a topmost-then-release activation that brings the window forward, and a data-loaded
 * handler that stretches the status and filename columns and sizes the others to their content.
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
    /// Interaction logic for UploadEmployerDocumentsView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class UploadEmployerDocumentsView : BaseWindow
    {
        public string PleaseWaitText => ResourceHelper.GetString("UploadingDocumentsWaitText");

        public UploadEmployerDocumentsView()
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
        /// The grid is found through the sender, so this handler only resizes columns on a
        /// RadGridView.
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
                        column.Width = new GridViewLength(1, GridViewLengthUnitType.Star);
                    }
                    else
                    {
                        // Columns other than the two named ones auto-size to their content.
                        column.Width = new GridViewLength(1, GridViewLengthUnitType.Auto);
                    }
                }
            }
            // Runs whether or not the sender was a grid, so command enablement is refreshed after
            // every load.
            CommandManager.InvalidateRequerySuggested();
        }
    }
}
