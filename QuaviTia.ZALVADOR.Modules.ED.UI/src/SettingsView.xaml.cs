/*
 * Settings window code-behind that loads its XAML and, on each activation, comes to the front of
 * other windows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Druid.MVVM.WPF.View;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : BaseWindow
    {
        public SettingsView()
        {
            InitializeComponent();
        }

        protected override void OnActivated(EventArgs e)
        {
            // Topmost is set around the base call to raise the window above others, then cleared
            // so it does not stay pinned; Focus then moves keyboard focus into it.
            Topmost = true;
            base.OnActivated(e);
            Topmost = false;
            Focus();
        }
    }
}
