/*
 * Window code-behind whose only addition is a help button handler that opens the FindOutMore web
 * redirect.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using SPS.UI.Helpers;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for PaymentSettingsView.xaml
    /// </summary>
    public partial class PaymentSettingsView : BaseWindow
    {
        public PaymentSettingsView()
        {
            InitializeComponent();
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            WebRedirects.NavigateTo(WebRedirectIDEnum.FindOutMore);
            // Marking the routed event handled stops it from bubbling further up the element tree.
            e.Handled = true;
        }
    }
}
