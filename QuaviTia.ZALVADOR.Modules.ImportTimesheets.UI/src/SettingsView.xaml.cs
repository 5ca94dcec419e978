/*
 * Code-behind for the settings window; its constructor calls the base constructor and then loads
 * the XAML content.
 */
using System.Windows.Controls;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;

namespace ImportTimesheets.UI
{
    /// =========================================================================
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    /// =========================================================================
    public partial class SettingsView
    {
        public SettingsView() : base()
        {
            InitializeComponent();
        }
    }
}
