/*
 * Header control that shows a page title, a summary and extra information in elements defined in
 * its XAML. Each of the three string dependency properties has a change callback that copies a new
 * non-null value into its element, so the values can come from bindings. A value changed to null
 * is ignored, and the previous text stays on screen.
 */
using System.Windows;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;
using Common.UI.Converters;
using System.Windows.Controls;

namespace AE.HillValley.UserControls
{
    public partial class SinglePageHeader : BaseUserControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(SinglePageHeader),new PropertyMetadata(TitlePropertyChanged));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Registered only on SinglePageHeader, so the cast holds; the value is written straight
        /// into tbPageTitle rather than through a binding.
        /// </summary>
        private static void TitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                var applicationContainer = (SinglePageHeader)obj;
                applicationContainer.tbPageTitle.Text = (string)e.NewValue;
            }
        }

        public static readonly DependencyProperty TitleSummaryProperty =
                DependencyProperty.Register("TitleSummary", typeof(string), typeof(SinglePageHeader), new PropertyMetadata(TitleSummaryPropertyChanged));

        public string TitleSummary
        {
            get { return (string)GetValue(TitleSummaryProperty); }
            set { SetValue(TitleSummaryProperty, value); }
        }

        /// <summary>
        /// The summary passes through StringToHyperlinkConverter with a TextBlock target type and
        /// the current culture, and whatever it returns becomes the Content of tbTitleSummary.
        /// </summary>
        private static void TitleSummaryPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                var applicationContainer = (SinglePageHeader)obj;
                var stringToHyperLinkConverter = new StringToHyperlinkConverter();
                applicationContainer.tbTitleSummary.Content = stringToHyperLinkConverter.Convert(e.NewValue, typeof(TextBlock), null, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        public static readonly DependencyProperty AdditionalInfoProperty =
            DependencyProperty.Register("AdditionalInfo", typeof(string), typeof(SinglePageHeader), new PropertyMetadata(AdditionalInfoPropertyChanged));

        public string AdditionalInfo
        {
            get { return (string)GetValue(AdditionalInfoProperty); }
            set { SetValue(AdditionalInfoProperty, value); }
        }

        /// <summary>
        /// Same pattern as the title: a non-null value is written to the Text of tbAdditionalInfo.
        /// </summary>
        private static void AdditionalInfoPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                var applicationContainer = (SinglePageHeader)obj;
                applicationContainer.tbAdditionalInfo.Text = (string)e.NewValue;                
            }
        }

        public SinglePageHeader()
        {
            InitializeComponent();
        }
   }
}
