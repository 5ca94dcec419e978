/*
 * Code-behind that builds the control's XAML content and, once loaded, gives keyboard focus to the
 * element named CbxPersonalised.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using QuaviTia.Payroll.UI.Common.CustomControls;
using Sage.DesignSystem.Theme.Telerik.Telerik.Customised;

namespace QuaviTia.Payroll.UI.DataCollectionSettings.Views;

public partial class ManageSettingsView : CustomUserControl 
{
    public ManageSettingsView()
    {
        InitializeComponent();
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Focus is queued at Input priority rather than set directly, so it runs after work
        // already pending at higher priority, such as layout.
        Dispatcher.BeginInvoke(new Action(() => Keyboard.Focus(CbxPersonalised)), DispatcherPriority.Input);
    }

}
