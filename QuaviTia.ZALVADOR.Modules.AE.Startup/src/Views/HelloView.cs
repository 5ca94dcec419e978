/*
 * Code-behind for a view whose hyperlink click opens a help page through WebNavHelper.
 */
using Common.UI.Helpers;
using Druid.MVVM.WPF.View;
using System.Windows;
using System.Windows.Controls;
using UK.Payroll.Common.Theme;

namespace AE.HillValley.Views
{
    public partial class HelloView : BaseUserControl
    {
        public HelloView()
        {
            this.InitializeComponent();
        }

        private void Hyperlink_OnClick(object sender, RoutedEventArgs e)
        {
            // The target comes from the resource string keyed "Help.FindStagingDate.RedirectId",
            // not from the hyperlink itself.
            WebNavHelper.NavigateTo(ResourceHelper.GetString("Help.FindStagingDate.RedirectId"));
        }
    }
}
