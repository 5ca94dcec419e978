/*
 * Code-behind for the export send tab, which keeps a PreviewWrapper's filter list in step with the
 * column filters on a preview RadGridView. When the grid raises Filtered, the handler reaches the
 * wrapper through the grid's DataContext. It adds the column's descriptor if it is active and not
 * yet listed, or removes it otherwise, then writes the list back to the wrapper.
 */
using DataServices.UI.Wrappers;
using System.Windows.Automation;
using System.Windows.Controls;
using Druid.MVVM.WPF.View;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace DataServices.UI.Views.Export
{

    #region constructors

    /// <summary>
    /// Interaction logic for ExportSendTabView.xaml
    /// </summary>
    public partial class ExportSendTabView :  BaseUserControl
    {

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ExportSendTabView()
        {
            InitializeComponent();
        }
        #endregion

        private void PreviewsGrid_Filtered(object sender, GridViewFilteredEventArgs e)
        {
            RadGridView grid = sender as RadGridView;
            if (grid == null)
                return;
            // Grids bound to anything other than a PreviewWrapper are ignored.
            PreviewWrapper wrapper = grid.DataContext as PreviewWrapper;
            if (wrapper == null)
                return;
            IColumnFilterDescriptor fldFilter = e.ColumnFilterDescriptor;
            var filters = wrapper.Filters;            
            
            if (fldFilter != null && fldFilter.IsActive)
            {
                // Avoid duplicate filters
                if (!filters.Contains(fldFilter))
                    filters.Add(fldFilter);
            }
            else
            {
                // Removed field filter
                if (filters.Contains(fldFilter))
                    filters.Remove(fldFilter);
            }

            wrapper.Filters = filters;

        }

    }
}
