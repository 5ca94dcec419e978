/*
 * Code-behind for the import provider-selection step; it loads its XAML layout and handles clicks
 * on a hyperlink.
 */
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views.ImportViewSteps
{
    public partial class Import_Step_Select_Provider 
    {
        public Import_Step_Select_Provider()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Setting Handled stops the hyperlink's routed Click event from bubbling to ancestor
        /// elements; nothing else happens on the click.
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
        }
    }
}
