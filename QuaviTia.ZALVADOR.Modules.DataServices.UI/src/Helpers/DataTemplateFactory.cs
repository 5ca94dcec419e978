/*
 * Builds WPF templates and a grid footer style at run time by writing XAML text and parsing it
 * with XamlReader, for columns named by HeaderDTO items. Each cell template binds to the row's
 * AdditionalDataItems entry keyed by the header's Name. The editable templates hide themselves
 * through DictionaryKeyToVisibilityConverter when the row has no such key. Every parse gets a new
 * ParserContext from GenerateParserContext, which maps the prefixes used in the markup to their
 * namespaces.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Markup;
using PensionProviders.AppServices.Interfaces;
using System.Text;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;
using System.Windows.Data;

namespace DataServices.UI.Helpers
{
    [ExcludeFromCodeCoverage]
    public static class DataTemplateFactory
    {
        public static DataTemplate CreateTextBlockDataTemplateFromHeader(HeaderDTO item)
        {
            var dataTemplateSb = new StringBuilder();
            // Name is written unescaped into both the key and the binding indexer, so it must stay
            // valid inside an XAML attribute; for example, a Name of Grade yields the path
            // AdditionalDataItems[Grade].Value.
            dataTemplateSb.AppendFormat("<DataTemplate x:Key=\"{0}\">",item.Name);
            // Doubled braces are AppendFormat escapes and come out as single braces in the markup;
            // this read-only variant has no visibility converter and no validation.
            dataTemplateSb.AppendFormat("<TextBlock Text=\"{{Binding AdditionalDataItems[{0}].Value}}\" />", item.Name);
            dataTemplateSb.Append("</DataTemplate>");
            return (DataTemplate)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }

        public static DataTemplate CreateTextBoxDataTemplateFromHeader(HeaderDTO item)
        {
            var dataTemplateSb = new StringBuilder();
            dataTemplateSb.AppendFormat("<DataTemplate x:Key=\"{0}\">", item.Name);
            // Two-way with ValidatesOnDataErrors, so row errors show through
            // TriangleErrorTemplate; that key and SageTextBoxStyle must be available to this
            // markup as static resources.
            dataTemplateSb.AppendFormat("<TextBox Text=\"{{Binding AdditionalDataItems[{0}].Value, Mode=TwoWay, ValidatesOnDataErrors=True}}\" Visibility=\"{{Binding AdditionalDataItems.Keys, Converter={{conv:DictionaryKeyToVisibilityConverter}}, ConverterParameter='{0}'}}\" Validation.ErrorTemplate=\"{{StaticResource TriangleErrorTemplate}}\" Style=\"{{StaticResource SageTextBoxStyle}}\" />", item.Name);
            dataTemplateSb.Append("</DataTemplate>");
            return (DataTemplate)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }

        public static DataTemplate CreateComboBoxDataTemplateFromHeader(HeaderDTO item)
        {
            var dataTemplateSb = new StringBuilder();
            dataTemplateSb.AppendFormat("<DataTemplate x:Key=\"{0}\">", item.Name);
            // The options come from AdditionalComboItems[Name] on the DataContext of the ancestor
            // RadGridView, found by walking up the tree, while the chosen value is written to the
            // row's own AdditionalDataItems entry.
            dataTemplateSb.AppendFormat("<telerik:RadComboBox Style=\"{{StaticResource AdditionalDataComboBoxStyle}}\" ItemsSource=\"{{Binding DataContext.AdditionalComboItems[{0}], RelativeSource={{RelativeSource FindAncestor, AncestorType={{x:Type telerik:RadGridView}}}}}}\" Visibility=\"{{Binding AdditionalDataItems.Keys, Converter={{conv:DictionaryKeyToVisibilityConverter}}, ConverterParameter='{0}'}}\" SelectedItem=\"{{Binding AdditionalDataItems[{0}].Value, Mode=TwoWay, ValidatesOnDataErrors=True}}\" Validation.ErrorTemplate=\"{{StaticResource TriangleErrorTemplate}}\" />", item.Name);
            dataTemplateSb.Append("</DataTemplate>");
            return (DataTemplate)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }

        public static DataTemplate CreateDateTimePickerDataTemplateFromHeader(HeaderDTO item)
        {
            var dataTemplateSb = new StringBuilder();
            dataTemplateSb.AppendFormat("<DataTemplate x:Key=\"{0}\">", item.Name);
            // Uses UpdateSourceTrigger=PropertyChanged, so each date change reaches the row at
            // once instead of on focus loss, which is the TextBox default.
            dataTemplateSb.AppendFormat("<telerik:RadDatePicker Style=\"{{StaticResource SageRadDatepickerStyle}}\" DateSelectionMode=\"Day\" SelectedValue=\"{{Binding AdditionalDataItems[{0}].Value, Mode=TwoWay, UpdateSourceTrigger=PropertyChanged, ValidatesOnDataErrors=True}}\" Validation.ErrorTemplate=\"{{StaticResource TriangleErrorTemplate}}\" Visibility=\"{{Binding AdditionalDataItems.Keys, Converter={{conv:DictionaryKeyToVisibilityConverter}}, ConverterParameter='{0}'}}\"/>", item.Name);
            dataTemplateSb.Append("</DataTemplate>");
            return (DataTemplate)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }
        
        public static DataTemplate CreateMultiSelectCheckBoxColumn()
        {
            var dataTemplateSb = new StringBuilder();
            // Uses a fixed key and takes no header; the check box binds two-way to the row's
            // IsSelected.
            dataTemplateSb.Append("<DataTemplate x:Key=\"MultiSelectColumn\">");
            dataTemplateSb.Append("<CheckBox Margin=\"3\" IsChecked=\"{Binding IsSelected, UpdateSourceTrigger=PropertyChanged, Mode=TwoWay}\" HorizontalAlignment=\"Center\" />");
            dataTemplateSb.Append("</DataTemplate>");
            return (DataTemplate)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }

        public static Style CreateComboFooterStyle(HeaderDTO item)
        {
            var dataTemplateSb = new StringBuilder();
            // Returns a Style, not a DataTemplate: it replaces the footer cell's ContentTemplate
            // with a stretched combo box, and BasedOn keeps the default footer cell look.
            dataTemplateSb.Append("<Style TargetType=\"telerik:GridViewFooterCell\" BasedOn=\"{StaticResource {x:Type telerik:GridViewFooterCell}}\" >");
            dataTemplateSb.Append("<Setter Property=\"HorizontalContentAlignment\" Value=\"Stretch\"/>");
            dataTemplateSb.Append("<Setter Property=\"ContentTemplate\">");
            dataTemplateSb.Append("<Setter.Value>");
            dataTemplateSb.Append("<DataTemplate>");
            // Both the options and the selection live on the grid's DataContext, so choosing a
            // value sets BatchSelection[Name] for the whole column and not for any single row.
            dataTemplateSb.AppendFormat(
                "<telerik:RadComboBox Margin=\"5,5,8,5\" HorizontalContentAlignment=\"Stretch\" Style=\"{{StaticResource SageRadComboBoxStyle}}\" HorizontalAlignment=\"Stretch\" AutomationProperties.AutomationId=\"BatchSelection\" ItemsSource=\"{{Binding DataContext.AdditionalComboItems[{0}], RelativeSource={{RelativeSource FindAncestor, AncestorType={{x:Type telerik:RadGridView}}}}}}\" SelectedItem=\"{{Binding DataContext.BatchSelection[{0}], Mode=TwoWay, RelativeSource={{RelativeSource FindAncestor, AncestorType={{x:Type telerik:RadGridView}}}}}}\" />",
                 item.Name);
            dataTemplateSb.Append("</DataTemplate>");
            dataTemplateSb.Append("</Setter.Value>");
            dataTemplateSb.Append("</Setter>");
            dataTemplateSb.Append("</Style>");
            return (Style)XamlReader.Parse(dataTemplateSb.ToString(), GenerateParserContext());
        }

        private static ParserContext GenerateParserContext()
        {
            // The empty prefix is the default WPF namespace; conv points at this assembly's
            // converters so conv:DictionaryKeyToVisibilityConverter resolves, and telerik covers
            // the combo box, date picker and grid types.
            var parserContext = new ParserContext
            {
                XmlnsDictionary =
                {
                    {"", "http://schemas.microsoft.com/winfx/2006/xaml/presentation"},
                    {"x", "http://schemas.microsoft.com/winfx/2006/xaml"},
                    {"telerik", "http://schemas.telerik.com/2008/xaml/presentation"},
                    {"d", "http://schemas.microsoft.com/expression/blend/2008"},
                    {"mc", "http://schemas.openxmlformats.org/markup-compatibility/2006"},
                    {"view", "clr-namespace:Druid.MVVM.WPF.View;assembly=Druid.MVVM.WPF" },
                    {"conv", "clr-namespace:DataServices.UI.Converters;assembly=QuaviTia.ZALVADOR.Modules.DataServices.UI"  }
                }
            };
            return parserContext;
        }
    }
}
