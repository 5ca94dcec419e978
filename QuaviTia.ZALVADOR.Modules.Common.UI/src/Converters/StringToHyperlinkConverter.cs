namespace Common.UI.Converters
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Navigation;
    using Common.UI.Helpers;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// String To Hyperlink converter.
    /// </summary>
    public class StringToHyperlinkConverter : IValueConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StringToHyperlinkConverter" /> class.
        /// </summary>
        public StringToHyperlinkConverter()
        {
            // Wrapping defaults to Wrap so long marked-up text flows over several lines unless the
            // binding sets it otherwise.
            Wrapping = TextWrapping.Wrap;
            // Read once at construction; if the resource is missing the cast yields null and the
            // text block keeps its default style.
            HyperlinkStyle = Application.Current.Resources["DefaultControlFontStyle"] as Style;
        }

        /// <summary>
        /// Gets or sets the wrap mode of text displays.
        /// </summary>
        public TextWrapping Wrapping { get; set; }

        /// <summary>
        /// Gets or sets the style to apply to the link.
        /// </summary>
        public Style HyperlinkStyle { get; set; }

        /// <summary>
        /// Converts a given value from the given type into a new type.
        /// </summary>
        /// <param name="value">The value to be converted.</param>
        /// <param name="targetType">The value type.</param>
        /// <param name="parameter">The field for conversion, if any.</param>
        /// <param name="culture">The language culture of the header.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value becomes null and produces an empty text block rather than an
            // exception.
            string textValue = value as string;

            var textBlock = new TextBlock { TextWrapping = Wrapping };
            if (HyperlinkStyle != null)
            {
                textBlock.Style = HyperlinkStyle;
            }

            if (!string.IsNullOrEmpty(textValue))
            {
                // Splitting on both markers alternates plain and link segments, e.g. "See
                // [[help|Key]] now" gives "See ", "help|Key", " now"; empty pieces from adjacent
                // markers are dropped.
                foreach (string line in textValue.Split(new[] { "[[", "]]" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (line.Contains('|'))
                    {
                        var splitText = line.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        // Only exactly "text|key" makes a link; a segment with a pipe but zero,
                        // one or three parts is dropped entirely, not shown as plain text.
                        if (splitText.Count() == 2)
                        {
                            var run = new Run(splitText[0]);

                            // The part after the pipe is a resource key, not a literal address.
                            var urlStr = ResourceHelper.GetString(splitText[1]);

                            var uri = AEWebRedirectHelper.StringToUri(urlStr);
                            // If the resolved string gives no usable uri the link text is omitted
                            // as well.
                            if (uri != null)
                            {
                                var hyperlink = new Hyperlink(run) { NavigateUri = uri };
                                // Without this handler a Hyperlink outside a navigation host would
                                // not open anything.
                                hyperlink.RequestNavigate += hyperlink_RequestNavigate;
                                textBlock.Inlines.Add(hyperlink);
                            }
                        }
                    }
                    else
                    {
                        // Segments without a pipe are shown as plain runs, so a stray pipe in
                        // ordinary text turns it into a link candidate.
                        textBlock.Inlines.Add(new Run(line));
                    }
                }
            }

            return textBlock;
        }

        /// <summary>
        /// Converts a value back to its original source type.
        /// </summary>
        /// <param name="value">the value to convert.</param>
        /// <param name="targetType">The value type.</param>
        /// <param name="parameter">The field mapping to convert, if any.</param>
        /// <param name="culture">The language culture of the header.</param>
        /// <returns>The converted value.</returns>
        /// <exception cref="System.NotImplementedException">No implementation. Intentional.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way; binding this in TwoWay mode throws.
            throw new NotImplementedException();
        }

        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Hands the address to the shell, which opens it with the default handler such as the
            // browser.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marks the navigation as dealt with so WPF does not try to navigate the hosting
            // frame.
            e.Handled = true;
        }
    }
}
