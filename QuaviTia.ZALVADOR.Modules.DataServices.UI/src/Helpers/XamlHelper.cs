using System;
using System.IO;
using System.Text;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Diagnostics.CodeAnalysis;

namespace DataServices.UI.Helpers
{
    /// <summary>
    /// Turns stored XAML markup into FlowDocument instances, resolving prefixes through a fixed
    /// namespace map.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class XamlHelper
    {
        /// <summary>
        /// A new context is built on each call. Any prefix in stored markup, for example "telerik:"
        /// or "conv:", must be mapped here or loading fails.
        /// </summary>
        internal static ParserContext GenerateParserContext()
        {
            // Explicitly initialising XmlnsDictionary to workaround localisation issue in test machines. 
            // Using the default parser context from XamlReader.Parse does not work on localised machines.
            var parserContext = new ParserContext()
            {
                XmlnsDictionary =
                {
                    {"", "http://schemas.microsoft.com/winfx/2006/xaml/presentation"},
                    { "x",  "http://schemas.microsoft.com/winfx/2006/xaml"},
                    { "telerik", "http://schemas.telerik.com/2008/xaml/presentation" },
                    { "d", "http://schemas.microsoft.com/expression/blend/2008" },
                    { "mc", "http://schemas.openxmlformats.org/markup-compatibility/2006" },
                    {"view", "clr-namespace:Druid.MVVM.WPF.View;assembly=Druid.MVVM.WPF" },
                    {"conv", "clr-namespace:DataServices.UI.Converters;assembly=QuaviTia.ZALVADOR.Modules.DataServices.UI" },
                }
            };

            return parserContext;
        }

        /// <summary>
        /// Reads a Flowdocument stored in XAML and constructs it into an
        /// actual FlowDocument instance.
        /// </summary>
        public static FlowDocument Build(string xamlText)
        {
            FlowDocument flowDocument = null;

            // Build never returns null. A null text, bad markup or a root that is not a
            // FlowDocument all end in the catch, which gives an empty FlowDocument.
            try
            {
                ParserContext pc = GenerateParserContext();

                // A null xamlText makes GetBytes throw, and a non-FlowDocument root makes the cast
                // throw; both are caught below.
                flowDocument = (FlowDocument)XamlReader.Load(new MemoryStream(Encoding.UTF8.GetBytes(xamlText)), pc);
            }
            catch (Exception)
            {
                // return an empty FlowDocument on error.
                flowDocument = (FlowDocument)XamlReader.Parse("<FlowDocument/>", GenerateParserContext());
            }

            return flowDocument;
        }
    }
}
