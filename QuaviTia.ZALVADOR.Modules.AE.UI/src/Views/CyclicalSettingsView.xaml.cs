/*
 * Code-behind for the cyclical settings view, a BaseView whose constructor only loads its
 * XAML-defined content via InitializeComponent.
 */
using AE.UI.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for CyclicalSettingsView.xaml
    /// </summary>
    public partial class CyclicalSettingsView : BaseView
    {
        public CyclicalSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
