// Stand-in for Telerik UI for WPF (RadGridView document export): the options and the per-element event.
using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public enum ExportElement
    {
        Table,
        HeaderRow,
        HeaderCell,
        Row,
        Cell,
        FooterRow,
        FooterCell,
        GroupHeaderRow,
        GroupHeaderCell,
        GroupFooterRow,
        GroupFooterCell,
        GroupIndentCell,
        CellText
    }

    public class GridViewDocumentExportOptions
    {
        /// <summary>The items to export; the grid's items when null.</summary>
        public IEnumerable Items { get; set; }

        public bool AutoFitColumnsWidth { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowColumnFooters { get; set; }

        public bool ShowGroupFooters { get; set; }

        public IList<GridViewColumn> ExcludedColumns { get; } = new List<GridViewColumn>();
    }

    /// <summary>Raised for each element the grid writes to an exported document; handlers may restyle it.</summary>
    public class GridViewElementExportingToDocumentEventArgs : EventArgs
    {
        public GridViewElementExportingToDocumentEventArgs(ExportElement element, object value, object context, object visualParameters)
        {
            Element = element;
            Value = value;
            Context = context;
            VisualParameters = visualParameters;
        }

        public ExportElement Element { get; }

        public object Value { get; set; }

        public object Context { get; }

        public object VisualParameters { get; }

        public bool Cancel { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>The look of one exported cell.</summary>
    public class GridViewDocumentVisualExportParameters
    {
        public Telerik.Windows.Documents.Spreadsheet.Model.CellSelectionStyle Style { get; set; }
    }
}
