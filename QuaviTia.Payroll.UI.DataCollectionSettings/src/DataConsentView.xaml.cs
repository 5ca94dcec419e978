/*
 * Code-behind that only builds the control's XAML-defined content through InitializeComponent and
 * adds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.DataCollectionSettings.Views;

public partial class DataConsentView : CustomUserControl
{
    public DataConsentView()
    {
        InitializeComponent();
    }
}
