using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using Telerik.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    /// <summary>The design system's data table: a Telerik grid that can also write its rows as CSV.</summary>
    public class Table : RadGridView
    {

        /// <summary>
        /// The items as CSV, one line per item with a value for each visible column, after a line of
        /// column headers when asked for and before a line of column footers when asked for (and any
        /// column has one). Values holding a comma, quote or line break are quoted.
        /// </summary>
        public string ToCsv(IEnumerable items, bool includeHeaders, bool includeFooters = true)
        {
            var columns = VisibleColumns;
            var csv = new StringBuilder();
            if (includeHeaders)
            {
                csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.Header?.ToString()))));
            }
            foreach (var item in (items ?? Items).Cast<object>())
            {
                csv.AppendLine(string.Join(",", columns.Select(c => Quote(Format(c.GetValueForItem(item))))));
            }
            if (includeFooters && columns.Any(c => c.Footer != null))
            {
                csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.Footer?.ToString()))));
            }
            return csv.ToString();
        }

        private static string Format(object value)
        {
            return value is IFormattable formattable ? formattable.ToString(null, CultureInfo.CurrentCulture) : value?.ToString();
        }

        private static string Quote(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }
    }

    /// <summary>A column of the design system's table.</summary>
    public class TableColumn : GridViewDataColumn
    {
    }

    /// <summary>The design system's drop-down list.</summary>
    public class DropdownSelect : RadComboBox
    {
    }

    /// <summary>The design system's check box.</summary>
    public class CheckBox : System.Windows.Controls.CheckBox
    {
    }

    /// <summary>A bar that opens a page of web help: clicking it opens NavigateUri in the browser.</summary>
    public class WebHelpBar : System.Windows.Controls.Button
    {
        public static readonly DependencyProperty NavigateUriProperty =
            DependencyProperty.Register(nameof(NavigateUri), typeof(Uri), typeof(WebHelpBar));

        public Uri NavigateUri
        {
            get => (Uri)GetValue(NavigateUriProperty);
            set => SetValue(NavigateUriProperty, value);
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null && NavigateUri.IsAbsoluteUri)
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NavigateUri.AbsoluteUri) { UseShellExecute = true });
            }
        }
    }
}
