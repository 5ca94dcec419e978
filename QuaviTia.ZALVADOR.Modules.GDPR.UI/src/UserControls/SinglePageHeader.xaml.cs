/*
 * Header control code-behind that exposes a bindable ReadMoreUri string and copies each non-empty
 * value into the hlReadMore hyperlink's NavigateUri, converted by AEWebRedirectHelper.StringToUri.
 * Clicking the hyperlink opens a page picked by a resource redirect id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;
using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;

namespace GDPR.UI.UserControls
{
    /// <summary>
    /// UserControl for the Page Header
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class SinglePageHeader : BaseUserControl
    {
        #region Constructor

        public SinglePageHeader()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Dependency Properties

        /// <summary>
        /// Registered with a change callback, so the hyperlink is updated only when the bound value
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ReadMoreUriProperty =
            DependencyProperty.Register("ReadMoreUri", typeof(String), typeof(SinglePageHeader),
                                        new PropertyMetadata(ReadMoreUriPropertyChanged));

        public string ReadMoreUri
        {
            get { return (string)GetValue(ReadMoreUriProperty); }
            set { SetValue(ReadMoreUriProperty, value); }
        }

        /// <summary>
        /// Null and empty values are ignored, so clearing ReadMoreUri leaves the previous
        /// NavigateUri on the hyperlink.
        /// </summary>
        private static void ReadMoreUriPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                string newValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(newValue))
                {
                    ((SinglePageHeader)obj).hlReadMore.NavigateUri = AEWebRedirectHelper.StringToUri(newValue);
                }
            }
        }
        #endregion

        #region Click Events
        /// <summary>
        /// Navigation uses a fixed resource key, not ReadMoreUri, so the bound value only sets what
        /// NavigateUri holds.
        /// </summary>
        private void hlReadMore_Click(object sender, RoutedEventArgs e)
        {
            WebNavHelper.NavigateTo(ResourceHelper.GetString("Help.SageHelpCentre.GDPR.RedirectId"));
        }
        #endregion
    }
}
