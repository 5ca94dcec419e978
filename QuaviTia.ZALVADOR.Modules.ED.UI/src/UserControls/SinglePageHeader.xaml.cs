/*
 * A header user control whose Title and TitleSummary dependency properties are copied into two
 * text elements, tbPageTitle and tbTitleSummary, by static change callbacks rather than by
 * bindings. Those element names come from the XAML, so InitializeComponent must have run before
 * either callback fires.
 */
using Druid.MVVM.WPF.View;
using System.Windows;

namespace ED.UI.UserControls
{
    /// <summary>
    /// Interaction logic for SinglePageHeader.xaml
    /// </summary>
    public partial class SinglePageHeader : BaseUserControl
    {
        public SinglePageHeader()
        {
            InitializeComponent();
        }

        #region Title DependencyProperty

        /// <summary>
        /// The default value is null, and WPF calls TitlePropertyChanged whenever the effective
        /// value changes, whether it is set from XAML, from a binding or through the CLR wrapper
        /// below.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(SinglePageHeader), new PropertyMetadata(new PropertyChangedCallback(TitlePropertyChanged)));

        /// <summary>
        /// The Title displayed in the header section.
        /// </summary>
        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        private static void TitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A null new value is ignored, so setting Title back to null leaves the last title on
            // screen instead of blanking it.
            if (e.NewValue != null)
                ((SinglePageHeader)obj).tbPageTitle.Text = e.NewValue.ToString();
        }
        #endregion

        #region TitleSummary DependencyProperty

        /// <summary>
        /// Uses the same pattern as TitleProperty, but feeds tbTitleSummary.
        /// </summary>
        public static readonly DependencyProperty TitleSummaryProperty = DependencyProperty.Register("TitleSummary", typeof(string), typeof(SinglePageHeader), new PropertyMetadata(new PropertyChangedCallback(TitleSummaryPropertyChanged)));

        /// <summary>
        /// The Title Summary displayed in the header section.
        /// </summary>
        public string TitleSummary
        {
            get
            {
                return (string)GetValue(TitleSummaryProperty);
            }
            set
            {
                SetValue(TitleSummaryProperty, value);
            }
        }

        private static void TitleSummaryPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // As with Title, setting TitleSummary back to null keeps the previous summary text
            // visible.
            if (e.NewValue != null) ((SinglePageHeader)obj).tbTitleSummary.Text = e.NewValue.ToString();
        }
        #endregion
    }
}
